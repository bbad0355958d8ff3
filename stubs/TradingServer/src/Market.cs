// Stand-in for the trading and market-data servers' state, which can't be had: users, clients, stocks
// and history come from the pipe-separated files in data/ (first line = column names); orders, trades,
// quotes, order books, Top 20 lists and smart orders are kept in memory for the day.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using TALRANIA.ProtocolFraming.IqpFraming;

namespace TradingServer
{
    public static class RowExtensions
    {
        public static string Get(this Dictionary<string, string> row, string key)
        {
            string v;
            return row.TryGetValue(key, out v) ? v : "";
        }
    }

    public class User
    {
        public string Id;
        public Dictionary<string, string> Row;
        public HashSet<string> Clients;
    }

    public class Holding
    {
        public double Volume, AvgPrice;
    }

    public class Client
    {
        public string Id;
        public Dictionary<string, string> Row;
        public double Cash, CreditLimit;
        public Dictionary<string, Holding> Holdings = new Dictionary<string, Holding>();
    }

    /// <summary>
    /// A stock (Row from stocks.txt) or an index/currency (Row null, from indices.txt) with its quote.
    /// </summary>
    public class Stock
    {
        public string Id, Name, Kind;
        public Dictionary<string, string> Row;
        public double Lot = 100, Prev, Open, High, Low, Last, Volume, Value, Freq, Haircut, LastVolume;

        public double LastOrPrev
        {
            get { return Last > 0 ? Last : Prev; }
        }
    }

    public class Order
    {
        public int Id, PrevOrderId, Seq;
        public string ClientOrderId, ClientId, StockId, BoardId, BuySell, Status, UserId, InvestorType, OrderType, OrderExpire, EntryTime, LastUpdate;
        public string MarketOrderId = "", MatchTime = "", Note = "";
        public double Price, Lot, DoneLot, LotSize;

        public double Left
        {
            get { return Lot - DoneLot; }
        }

        public bool Resting
        {
            get { return Status == "O" || Status == "P"; }
        }

        /// <summary>Saved, waiting or open: its cash or stock stays reserved.</summary>
        public bool Pending
        {
            get { return Resting || Status == "o" || Status == "a"; }
        }
    }

    public class Trade
    {
        public int Id;
        public DateTime Time;
        public string StockId, BoardId, Aggressor;
        public double Price, Lot, Volume;
        public Order Buy, Sell;
    }

    public class Bar
    {
        public DateTime Date;
        public string Code;
        public double Open, High, Low, Close, Volume, Value, Frequency;
    }

    public partial class Server
    {
        private readonly Dictionary<string, string> settings;
        private readonly Dictionary<string, User> users = new Dictionary<string, User>();
        private readonly Dictionary<string, Client> clients = new Dictionary<string, Client>();
        private readonly Dictionary<string, Stock> stocks = new Dictionary<string, Stock>();
        private readonly List<Dictionary<string, string>> boards, brokers, fractions;
        private readonly List<Bar> history = new List<Bar>();
        private readonly List<Order> orders = new List<Order>();
        private readonly List<Trade> trades = new List<Trade>();
        private readonly List<string[]> bots = new List<string[]>();
        private readonly Dictionary<string, string> watchlists = new Dictionary<string, string>();
        // The watchlists outlast the stand-in: saved to this file of its data folder, read back at start.
        private readonly string watchlistFile;
        private int seq;

        public Server(string dataDir)
        {
            settings = Load(dataDir, "settings.txt")[0];
            boards = Load(dataDir, "boards.txt");
            brokers = Load(dataDir, "brokers.txt");
            fractions = Load(dataDir, "fractions.txt");
            foreach (var r in Load(dataDir, "users.txt"))
            {
                r["UserId"] = r["UserId"].ToUpperInvariant();
                users[r["UserId"]] = new User { Id = r["UserId"], Row = r, Clients = new HashSet<string>(r["Clients"].Split(';')) };
            }
            foreach (var r in Load(dataDir, "stocks.txt"))
            {
                stocks[r["StockId"]] = new Stock { Id = r["StockId"], Name = r["StockName"], Row = r, Lot = Num(r["LotInShare"]), Prev = Num(r["ClosePrice"]), Haircut = Num(r.Get("Haircut")) / 100 };
            }
            foreach (var r in Load(dataDir, "clients.txt"))
            {
                Client cl = new Client { Id = r["ClientId"], Row = r, Cash = Num(r["Cash"]), CreditLimit = Num(r["CreditLimit"]) };
                foreach (string h in r["Holdings"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] p = h.Split(':', '@');
                    cl.Holdings[p[0]] = new Holding { Volume = Num(p[1]), AvgPrice = Num(p[2]) };
                }
                clients[cl.Id] = cl;
            }
            foreach (var r in Load(dataDir, "ohlc.txt"))
            {
                history.Add(new Bar
                {
                    Date = DateTime.ParseExact(r["Date"], "yyyy-MM-dd", CultureInfo.InvariantCulture), Code = r["Code"], Open = Num(r["Open"]), High = Num(r["High"]),
                    Low = Num(r["Low"]), Close = Num(r["Close"]), Volume = Num(r["Volume"]), Value = Num(r["Value"]), Frequency = Num(r["Frequency"])
                });
            }
            foreach (var r in Load(dataDir, "indices.txt"))
            {
                List<Bar> bars = history.Where(b => b.Code == r["Code"]).OrderBy(b => b.Date).ToList();
                Bar last = bars.Last(), before = bars.Count > 1 ? bars[bars.Count - 2] : last;
                stocks[r["Code"]] = new Stock { Id = r["Code"], Name = r["Name"], Kind = r["Type"], Prev = before.Close, Open = last.Open, High = last.High, Low = last.Low, Last = last.Close };
            }
            watchlistFile = Path.Combine(dataDir, "watchlists.txt");
            foreach (var r in File.Exists(watchlistFile) ? Load(dataDir, "watchlists.txt") : new List<Dictionary<string, string>>())
            {
                watchlists[r["UserId"]] = r["Lists"];
            }
        }

        private static List<Dictionary<string, string>> Load(string dir, string name)
        {
            string[] lines = File.ReadAllLines(Path.Combine(dir, name)).Where(l => l.Trim() != "" && !l.StartsWith("#")).ToArray();
            string[] head = lines[0].Split('|');
            return lines.Skip(1).Select(l => l.Split('|')).Select(v => Enumerable.Range(0, head.Length).ToDictionary(i => head[i], i => i < v.Length ? v[i] : "")).ToList();
        }

        private IEnumerable<Client> UserClients(User u)
        {
            return clients.Values.Where(x => u.Clients.Contains(x.Id));
        }

        private Client OwnClient(User u, string clientId)
        {
            return u.Clients.Contains(clientId) && clients.ContainsKey(clientId) ? clients[clientId] : null;
        }

        /// <summary>Shares still reserved by pending orders of one side (stock null = all stocks).</summary>
        private double Open(Client cl, string stock, string side, Order except)
        {
            return orders.Where(o => o.Pending && o != except && o.ClientId == cl.Id && o.BuySell == side && (stock == null || o.StockId == stock)).Sum(o => o.Left * o.LotSize);
        }

        private double OpenAmount(Client cl, string stock, string side, Order except = null)
        {
            return orders.Where(o => o.Pending && o != except && o.ClientId == cl.Id && o.BuySell == side && (stock == null || o.StockId == stock)).Sum(o => o.Left * o.LotSize * o.Price);
        }

        private double Done(Client cl, string stock, string side)
        {
            return trades.Where(t => (side == "B" ? t.Buy : t.Sell).ClientId == cl.Id && t.StockId == stock).Sum(t => t.Volume);
        }

        private double DoneAmount(Client cl, string side)
        {
            return trades.Where(t => (side == "B" ? t.Buy : t.Sell).ClientId == cl.Id).Sum(t => t.Volume * t.Price);
        }

        /// <summary>
        /// Cash moved today other than by trades (withdrawals reserved): the opening cash of the data
        /// file plus this, less what was bought and plus what was sold, is the cash held.
        /// </summary>
        private double OtherCash(Client cl)
        {
            return cl.Cash - Num(cl.Row.Get("Cash")) + DoneAmount(cl, "B") - DoneAmount(cl, "S");
        }

        /// <summary>Cash plus credit limit less what pending buy orders reserve.</summary>
        private double TradeLimit(Client cl, Order except = null)
        {
            return cl.Cash + cl.CreditLimit - OpenAmount(cl, null, "B", except);
        }

        private double Available(Client cl, string stock, Order except)
        {
            Holding h;
            return (cl.Holdings.TryGetValue(stock ?? "", out h) ? h.Volume : 0) - Open(cl, stock, "S", except);
        }

        private double MarketValue(Client cl, bool liquidity)
        {
            return cl.Holdings.Sum(h => h.Value.Volume * stocks[h.Key].LastOrPrev * (liquidity ? 1 - stocks[h.Key].Haircut : 1));
        }

        /// <summary>
        /// Loan (cash short after spending 'extra') as a fraction of the holdings' market value, as the
        /// client reads it (0.825 for 82.5%).
        /// </summary>
        private string Ratio(Client cl, double extra)
        {
            double debt = Math.Max(0, extra - cl.Cash), mv = MarketValue(cl, false);
            return (debt == 0 ? 0 : mv == 0 ? 1 : Math.Round(debt / mv, 4)).ToString("0.####", CultureInfo.InvariantCulture);
        }

        private bool OnFraction(double price)
        {
            var band = fractions.FirstOrDefault(f => Num(f["PriceFrom"]) <= price && price <= Num(f["PriceTo"]));
            return band != null && Math.Abs(price / Num(band["Fraksi"]) - Math.Round(price / Num(band["Fraksi"]))) < 1e-9;
        }

        private string Check(User user, Order o, Order replaced, string account)
        {
            Stock s;
            Client cl = OwnClient(user, o.ClientId);
            if (cl == null)
            {
                return "Unknown client for this user";
            }
            // A cash withdrawal (side "8", the amount as its lot) goes to the client's withdrawal
            // account and takes no more than the cash that pending buy orders leave free.
            if (o.BuySell == "8")
            {
                return o.Lot <= 0 ? "Amount must be above 0" : account != cl.Row.Get("BankAccountNo3") ? "Not the client's withdrawal account"
                    : o.Lot > cl.Cash - OpenAmount(cl, null, "B") ? "Not enough cash" : null;
            }
            if (!stocks.TryGetValue(o.StockId, out s) || s.Row == null)
            {
                return "Unknown stock";
            }
            if (o.BuySell != "B" && o.BuySell != "S")
            {
                return "Unknown side";
            }
            if (o.Lot <= 0 || o.Lot != Math.Floor(o.Lot))
            {
                return "Lot must be a whole number above 0";
            }
            if (!OnFraction(o.Price))
            {
                return "Price is not on the price fraction";
            }
            if (o.BuySell == "B" && o.Price * o.Lot * o.LotSize > TradeLimit(cl, replaced))
            {
                return "Not enough cash";
            }
            if (o.BuySell == "S" && o.Lot * o.LotSize > Available(cl, o.StockId, replaced))
            {
                return "Not enough stock";
            }
            return null;
        }

        private static string Now()
        {
            return DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private void SaveOrder(Conn c, User user, TALRANIA.ProtocolFraming.RemoteTrading.RTOrderSaveDataRequest r)
        {
            int prevId = (int)Num(r.PrevOrderId);
            Order prev = orders.FirstOrDefault(x => prevId > 0 && x.Id == prevId && user.Clients.Contains(x.ClientId));
            Stock s;
            bool cash = r.BuySell == "8";
            Order o = new Order
            {
                Id = orders.Count + 1, ClientOrderId = r.ClientOrderId, ClientId = r.ClientId, StockId = r.StockId, BoardId = r.BoardId == "" ? "RG" : r.BoardId,
                BuySell = r.BuySell, Price = Num(r.OrderPrice), Lot = Num(r.OrderLot), UserId = user.Id, InvestorType = r.InvestorType, OrderType = r.OrderType,
                OrderExpire = r.OrderExpire, PrevOrderId = prevId, EntryTime = Now(), LastUpdate = Now(), LotSize = cash ? 1 : stocks.TryGetValue(r.StockId, out s) ? s.Lot : 100
            };
            string reason = prevId > 0 && (prev == null || !(prev.Resting || prev.Status == "o")) ? "Order to amend is not open" : Check(user, o, prev, (r.ExecInst ?? "").Split(';')[0]);
            // A withdrawal is recorded as entered ("E") for the back office, its amount reserved off the cash.
            o.Status = reason != null ? "R" : cash ? "E" : prev != null && prev.Resting ? "a" : "o";
            o.Note = reason ?? (cash ? "Cash withdrawal recorded" : "");
            orders.Add(o);
            SendRt(c, new TALRANIA.ProtocolFraming.RemoteTrading.RTOrderSaveData { OrderId = o.Id.ToString(CultureInfo.InvariantCulture), ClientOrderId = o.ClientOrderId, vSec = r.SequenceNumber });
            if (reason == null && cash)
            {
                clients[o.ClientId].Cash -= o.Lot;
            }
            if (reason != null || cash)
            {
                PushOrderChanged(o, 0);
            }
            else if (prev != null && prev.Status == "o")
            {
                SetStatus(prev, "A", "Amended by order " + o.Id);
            }
        }

        private void SetStatus(Order o, string status, string note)
        {
            o.Status = status;
            o.Note = note;
            o.LastUpdate = Now();
            PushOrderChanged(o, 0);
        }

        private void Withdraw(Order o, string userId)
        {
            bool resting = o.Resting;
            if (o.Status == "E")
            {
                clients[o.ClientId].Cash += o.Lot;
            }
            if (o.Pending || o.Status == "w" || o.Status == "E")
            {
                SetStatus(o, "W", "Withdrawn by " + userId);
            }
            if (resting)
            {
                PushMarket(stocks[o.StockId], null);
            }
        }

        /// <summary>
        /// Opens a saved order (or an amendment, which replaces its open original) and matches it
        /// against resting orders on the other side; trades take the resting order's price.
        /// </summary>
        private void SendToMarket(Order o)
        {
            Stock s = stocks[o.StockId];
            if (o.Status == "a")
            {
                Order prev = orders.First(x => x.Id == o.PrevOrderId);
                if (!prev.Resting)
                {
                    SetStatus(o, "R", "Order to amend is no longer open");
                    return;
                }
                SetStatus(prev, "A", "Amended by order " + o.Id);
            }
            o.MarketOrderId = (1000000 + o.Id).ToString(CultureInfo.InvariantCulture);
            o.Seq = ++seq;
            SetStatus(o, "O", "");
            foreach (Conn c in conns.Where(x => x.LiveOrder))
            {
                OrderFrameData f = new OrderFrameData { Status = "0", Code = o.StockId };
                f.OrderData = new OrderUnitData
                {
                    Time = o.LastUpdate.Replace(":", ""), OrderCommand = o.BuySell == "B" ? "0" : "1", OrderNumber = o.MarketOrderId, Price = Str(o.Price), Volume = Str(o.Lot * o.LotSize),
                    Broker = settings.Get("BrokerId"), Balance = Str(o.Left * o.LotSize), Investor = o.InvestorType
                };
                c.Send(1, c.Iqp.CreateFrame(f, 0));
            }
            var book = orders.Where(x => x.Resting && x != o && x.StockId == o.StockId && x.BoardId == o.BoardId && x.BuySell != o.BuySell && (o.BuySell == "B" ? x.Price <= o.Price : x.Price >= o.Price))
                .OrderBy(x => o.BuySell == "B" ? x.Price : -x.Price).ThenBy(x => x.Seq).ToList();
            foreach (Order rest in book.TakeWhile(x => o.Left > 0))
            {
                double lot = Math.Min(o.Left, rest.Left);
                Trade t = new Trade
                {
                    Id = trades.Count + 1, Time = DateTime.Now, StockId = o.StockId, BoardId = o.BoardId, Aggressor = o.BuySell, Price = rest.Price, Lot = lot,
                    Volume = lot * o.LotSize, Buy = o.BuySell == "B" ? o : rest, Sell = o.BuySell == "B" ? rest : o
                };
                trades.Add(t);
                Settle(t);
                s.Open = s.Open == 0 ? t.Price : s.Open;
                s.High = Math.Max(s.High, t.Price);
                s.Low = s.Low == 0 ? t.Price : Math.Min(s.Low, t.Price);
                s.Last = t.Price;
                s.LastVolume = t.Volume;
                s.Volume += t.Volume;
                s.Value += t.Volume * t.Price;
                s.Freq++;
                foreach (Order x in new[] { rest, o })
                {
                    x.DoneLot += lot;
                    x.MatchTime = Now();
                    SetStatus(x, x.Left > 0 ? "P" : "M", "");
                    PushMiTrade(t, x);
                }
                foreach (Conn c in conns.Where(x => x.LiveTrade))
                {
                    TradeFrameData f = new TradeFrameData { Status = "0", Code = t.StockId };
                    f.TradeData = new TradeUnitData
                    {
                        Date = t.Time.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Time = Now().Replace(":", ""), TradeNumber = t.Id.ToString(CultureInfo.InvariantCulture),
                        TradeCommand = t.Aggressor, Price = Str(t.Price), Volume = Str(t.Volume), Buyer = settings.Get("BrokerId"), BuyerType = t.Buy.InvestorType,
                        Seller = settings.Get("BrokerId"), SellerType = t.Sell.InvestorType, Change = Str(t.Price - s.Prev), AveragePrice = Str(Math.Round(s.Value / s.Volume, 2))
                    };
                    c.Send(1, c.Iqp.CreateFrame(f, 0));
                }
            }
            PushMarket(s, book.Count > 0 && o.DoneLot > 0 ? "trade" : null);
        }

        private void Settle(Trade t)
        {
            Client buyer = clients[t.Buy.ClientId], seller = clients[t.Sell.ClientId];
            buyer.Cash -= t.Volume * t.Price;
            seller.Cash += t.Volume * t.Price;
            Holding h;
            if (!buyer.Holdings.TryGetValue(t.StockId, out h))
            {
                buyer.Holdings[t.StockId] = h = new Holding();
            }
            h.AvgPrice = (h.Volume * h.AvgPrice + t.Volume * t.Price) / (h.Volume + t.Volume);
            h.Volume += t.Volume;
            h = seller.Holdings[t.StockId];
            if ((h.Volume -= t.Volume) <= 0)
            {
                seller.Holdings.Remove(t.StockId);
            }
        }

        /// <summary>Pushes the stock's quote and book (and after a trade the composite and Top 20) to subscribers.</summary>
        private void PushMarket(Stock s, string trade)
        {
            foreach (Conn c in conns)
            {
                foreach (string q in new[] { s.Id, trade != null ? "COMPOSITE" : null }.Concat(trade != null ? brokers.Select(b => b["BrokerId"]) : new string[0]).Where(q => q != null && c.Quotes.Contains(q)))
                {
                    SendQuote(c, q);
                }
                if (c.Books.Contains(s.Id))
                {
                    SendBook(c, s);
                }
                foreach (char t in trade != null ? c.Top20s.ToList() : new List<char>())
                {
                    c.Send(1, c.Iqp.CreateFrame(Top20(t), 0));
                }
            }
        }

        private void SendQuote(Conn c, string code)
        {
            List<int> wanted;
            c.QuoteFields.TryGetValue(code, out wanted);
            QuoteFrameData q = new QuoteFrameData { Code = code };
            foreach (var kv in (stocks.ContainsKey(code) ? QuoteValues(stocks[code]) : BrokerValues(code)).Where(kv => kv.Key == 0 || wanted == null || wanted.Contains(kv.Key)))
            {
                q.QuoteData.Add(new QuoteUnitData(kv.Key.ToString(CultureInfo.InvariantCulture), kv.Value));
            }
            c.Send(1, c.Iqp.CreateFrame(q, 0));
        }

        private List<double[]> Levels(Stock s, string side)
        {
            return orders.Where(o => o.Resting && o.StockId == s.Id && o.BuySell == side).GroupBy(o => o.Price)
                .Select(g => new[] { g.Key, g.Sum(o => o.Left), g.Count() }).OrderBy(l => side == "B" ? -l[0] : l[0]).ToList();
        }

        private void SendBook(Conn c, Stock s)
        {
            foreach (string side in new[] { "B", "S" })
            {
                BestQuoteOrderBookFrameData f = new BestQuoteOrderBookFrameData { Status = "0", Code = s.Id, OrderBookType = side };
                List<double[]> levels = Levels(s, side);
                // An empty side is sent as one 0;0;0 level: the client keeps the last book when no level
                // comes, and drops zero levels when it shows the book.
                foreach (double[] l in levels.Count > 0 ? levels : new List<double[]> { new double[3] })
                {
                    f.BestQuoteOrderBookData.Add(new OrderBookUnitData { Price = Str(l[0]), Lot = Str(l[1]), NumberOfOrders = Str(l[2]) });
                }
                c.Send(1, c.Iqp.CreateFrame(f, 0));
            }
        }

        /// <summary>Quote values by EnumQuoteFieldIdCode; field 0 (the code) first.</summary>
        private Dictionary<int, string> QuoteValues(Stock s)
        {
            bool index = s.Row == null;
            double vol = s.Volume, val = s.Value, freq = s.Freq, last = s.LastOrPrev, chg = index || s.Last > 0 ? last - s.Prev : 0;
            if (s.Id == "COMPOSITE")
            {
                vol = stocks.Values.Sum(x => x.Row != null ? x.Volume : 0);
                val = stocks.Values.Sum(x => x.Row != null ? x.Value : 0);
                freq = trades.Count;
            }
            List<double[]> bid = index ? new List<double[]>() : Levels(s, "B"), offer = index ? new List<double[]>() : Levels(s, "S");
            var v = new Dictionary<EnumQuoteFieldIdCode, double>
            {
                { EnumQuoteFieldIdCode.OpenPrice, s.Open }, { EnumQuoteFieldIdCode.HighTradedPrice, s.High }, { EnumQuoteFieldIdCode.LowTradePrice, s.Low },
                { EnumQuoteFieldIdCode.LastTradedPrice, last }, { EnumQuoteFieldIdCode.ClosePrice, last }, { EnumQuoteFieldIdCode.PreviousPrice, s.Prev },
                { EnumQuoteFieldIdCode.PriceChange, chg }, { EnumQuoteFieldIdCode.PercentageChange, s.Prev == 0 ? 0 : Math.Round(chg * 100 / s.Prev, 2) },
                { EnumQuoteFieldIdCode.TradableVolume, vol }, { EnumQuoteFieldIdCode.TradableLot, vol / s.Lot }, { EnumQuoteFieldIdCode.TradableValue, val },
                { EnumQuoteFieldIdCode.TotalFrequency, freq }, { EnumQuoteFieldIdCode.AveragePrice, vol == 0 ? 0 : Math.Round(val / vol, 2) },
                { EnumQuoteFieldIdCode.SharePerLot, s.Lot }, { EnumQuoteFieldIdCode.LastTradedVolume, s.LastVolume }, { EnumQuoteFieldIdCode.LastTradedLot, s.LastVolume / s.Lot },
                { EnumQuoteFieldIdCode.BidPrice, bid.Count > 0 ? bid[0][0] : 0 }, { EnumQuoteFieldIdCode.BidLot, bid.Count > 0 ? bid[0][1] : 0 },
                { EnumQuoteFieldIdCode.BidVolume, bid.Count > 0 ? bid[0][1] * s.Lot : 0 }, { EnumQuoteFieldIdCode.NumberOfBidOrders, bid.Count > 0 ? bid[0][2] : 0 },
                { EnumQuoteFieldIdCode.OfferPrice, offer.Count > 0 ? offer[0][0] : 0 }, { EnumQuoteFieldIdCode.OfferLot, offer.Count > 0 ? offer[0][1] : 0 },
                { EnumQuoteFieldIdCode.OfferVolume, offer.Count > 0 ? offer[0][1] * s.Lot : 0 }, { EnumQuoteFieldIdCode.NumberOfOfferOrders, offer.Count > 0 ? offer[0][2] : 0 }
            };
            if (index)
            {
                v[EnumQuoteFieldIdCode.LastIndex] = last;
                v[EnumQuoteFieldIdCode.OpenIndex] = s.Open;
                v[EnumQuoteFieldIdCode.HighIndex] = s.High;
                v[EnumQuoteFieldIdCode.LowIndex] = s.Low;
                v[EnumQuoteFieldIdCode.CloseIndex] = s.Prev;
                v[EnumQuoteFieldIdCode.IndexChange] = chg;
            }
            var result = new Dictionary<int, string> { { 0, s.Id }, { 1, s.Name }, { (int)EnumQuoteFieldIdCode.BoardCode, "RG" } };
            if (!index)
            {
                result[(int)EnumQuoteFieldIdCode.ListedShares] = s.Row.Get("ListedShares");
                result[(int)EnumQuoteFieldIdCode.BoardName] = boards.First(b => b.Get("BoardId") == "RG").Get("BoardName");
                result[(int)EnumQuoteFieldIdCode.ForeignBuyVolume] = Str(trades.Where(t => t.StockId == s.Id && t.Buy.InvestorType == "F").Sum(t => t.Volume));
                result[(int)EnumQuoteFieldIdCode.ForeignSellVolume] = Str(trades.Where(t => t.StockId == s.Id && t.Sell.InvestorType == "F").Sum(t => t.Volume));
            }
            foreach (var kv in v)
            {
                result[(int)kv.Key] = Str(kv.Value);
            }
            return result;
        }

        /// <summary>
        /// A broker's quote from the day's trades: what it bought and sold (volume, value, frequency)
        /// and their sums. Every client is the stand-in broker's, so it is on both sides of each trade.
        /// </summary>
        private Dictionary<int, string> BrokerValues(string id)
        {
            bool own = id == settings.Get("BrokerId");
            double vol = own ? trades.Sum(t => t.Volume) : 0, val = own ? trades.Sum(t => t.Volume * t.Price) : 0, freq = own ? trades.Count : 0;
            var v = new Dictionary<EnumQuoteFieldIdCode, double>
            {
                { EnumQuoteFieldIdCode.BoughtVolume, vol }, { EnumQuoteFieldIdCode.SoldVolume, vol }, { EnumQuoteFieldIdCode.BoughtValue, val },
                { EnumQuoteFieldIdCode.SoldValue, val }, { EnumQuoteFieldIdCode.BoughtFrequency, freq }, { EnumQuoteFieldIdCode.SoldFrequency, freq },
                { EnumQuoteFieldIdCode.TradableVolume, 2 * vol }, { EnumQuoteFieldIdCode.TradableValue, 2 * val }, { EnumQuoteFieldIdCode.TotalFrequency, 2 * freq },
                { EnumQuoteFieldIdCode.AveragePrice, vol == 0 ? 0 : Math.Round(val / vol, 2) }
            };
            var result = new Dictionary<int, string> { { 0, id }, { 1, brokers.First(b => b["BrokerId"] == id)["BrokerName"] } };
            foreach (var kv in v)
            {
                result[(int)kv.Key] = Str(kv.Value);
            }
            return result;
        }

        /// <summary>
        /// Top 20 of type 'A'..'Q' (JII 'a'..'n': syariah stocks only): volume, value, frequency, gainer,
        /// loser, % gainer, % loser on the regular board (A-G) and the others (H-N), then brokers (O-Q).
        /// </summary>
        private Top20FrameData Top20(char type)
        {
            bool jii = type >= 'a';
            int k = char.ToUpperInvariant(type) - 'A', m = k % 7;
            List<string> ranked;
            if (k >= 14)
            {
                int field = (int)(k == 14 ? EnumQuoteFieldIdCode.TradableVolume : k == 15 ? EnumQuoteFieldIdCode.TradableValue : EnumQuoteFieldIdCode.TotalFrequency);
                ranked = brokers.Select(b => BrokerValues(b["BrokerId"])).Where(v => Num(v[(int)EnumQuoteFieldIdCode.TotalFrequency]) > 0)
                    .OrderByDescending(v => Num(v[field])).Select(v => v[0]).ToList();
            }
            else
            {
                var rows = stocks.Values.Where(s => s.Row != null && (!jii || s.Row.Get("IsSyariah") == "1")).Select(s =>
                {
                    var ts = trades.Where(t => t.StockId == s.Id && (k < 7) == (t.BoardId == "RG")).ToList();
                    double chg = ts.Count == 0 ? 0 : ts.Last().Price - s.Prev;
                    return new { s.Id, Count = ts.Count, Vol = ts.Sum(t => t.Volume), Val = ts.Sum(t => t.Volume * t.Price), Chg = chg, Pct = s.Prev == 0 ? 0 : chg / s.Prev };
                }).Where(x => x.Count > 0 && (m < 3 || (m % 2 == 1 ? x.Chg > 0 : x.Chg < 0)));
                double[] sign = { -1, -1, -1, -1, 1, -1, 1 };
                ranked = rows.OrderBy(x => sign[m] * (m == 0 ? x.Vol : m == 1 ? x.Val : m == 2 ? x.Count : m < 5 ? x.Chg : x.Pct)).Select(x => x.Id).ToList();
            }
            // The client lists the slots from Top20 back to Top1: rank 1 goes last, unused slots first.
            Top20FrameData f = new Top20FrameData { Top20Type = type.ToString(), Top20Status = "0" };
            for (int i = 0; i < 20; i++)
            {
                typeof(Top20FrameData).GetProperty("Top" + (20 - i)).SetValue(f, i < ranked.Count ? ranked[i] : "", null);
            }
            return f;
        }

        private static string SessionText()
        {
            TimeSpan t = DateTime.Now.TimeOfDay;
            return t < new TimeSpan(9, 0, 0) ? "Pre-opening" : t < new TimeSpan(12, 0, 0) ? "Session 1" : t < new TimeSpan(13, 30, 0) ? "Break"
                : t < new TimeSpan(16, 0, 0) ? "Session 2" : "Closed";
        }

        private void WireIqp(Conn c)
        {
            c.Iqp.OnQuoteSubscribtionFrame += (s, e) =>
            {
                foreach (string code in e.SubscribtionData.StockId.Where(Quoted))
                {
                    c.QuoteFields[code] = e.SubscribtionData.FieldId.Select(x => (int)x).ToList();
                    SendQuote(c, code);
                }
            };
            c.Iqp.OnSubsQuote += (s, e) => Subscribe(c.Quotes, e.SubsQuoteData.QuoteId, e.SubsQuoteData.Status, Quoted(e.SubsQuoteData.QuoteId), () => SendQuote(c, e.SubsQuoteData.QuoteId));
            c.Iqp.OnSubsOrderBook += (s, e) => Subscribe(c.Books, e.SubsOrderBookData.StockId, e.SubsOrderBookData.Status, stocks.ContainsKey(e.SubsOrderBookData.StockId), () => SendBook(c, stocks[e.SubsOrderBookData.StockId]));
            c.Iqp.OnRequestBestQuoteOrderBook += (s, e) =>
            {
                if (stocks.ContainsKey(e.RequestData.StockCode))
                {
                    SendBook(c, stocks[e.RequestData.StockCode]);
                }
            };
            c.Iqp.OnRequestTop20Frame += (s, e) => c.Send(1, c.Iqp.CreateFrame(Top20((char)(int)e.RequestType.Top20Type), 0));
            c.Iqp.OnSubsTop20 += (s, e) =>
            {
                char t = e.SubsTop20Data.Top20Id.FirstOrDefault();
                if (e.SubsTop20Data.Status == "1" && c.Top20s.Add(t))
                {
                    c.Send(1, c.Iqp.CreateFrame(Top20(t), 0));
                }
                else if (e.SubsTop20Data.Status == "0")
                {
                    c.Top20s.Remove(t);
                }
            };
            c.Iqp.OnSubsLiveTrade += (s, e) => c.LiveTrade = e.SubsLiveTradeData.Status == "1";
            c.Iqp.OnSubsLiveOrder += (s, e) => c.LiveOrder = e.SubsLiveOrderData.Status == "1";
        }

        /// <summary>Stocks, indices and brokers have quotes.</summary>
        private bool Quoted(string code)
        {
            return stocks.ContainsKey(code) || brokers.Any(b => b["BrokerId"] == code);
        }

        private void Subscribe(HashSet<string> set, string code, string status, bool known, Action snapshot)
        {
            if (status == "0")
            {
                set.Remove(code);
            }
            else if (known && set.Add(code))
            {
                snapshot();
            }
        }
    }
}
