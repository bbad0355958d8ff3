// Stand-in for the intraday web server (TradeSummaryByStock, TradeList, TotalTradeAtPrice,
// MarketSummary, MinuteOHLCList, OrderListByPage, GetOHLCDaily, RegionalCurrency; JSON POST;
// OrderTracking2, GET) and the watchlist service (getWatchlist, setwatchlist; GET), which can't be had. Answers are computed from the day's trades and orders and the OHLC
// history. Endpoints are matched by the last path segment, case-insensitively.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace TradingServer
{
    public partial class Server
    {
        private HttpListener http;

        public int HttpPort { get; private set; }

        private void StartHttp(int port)
        {
            if (port == 0)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }
            HttpPort = port;
            http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/");
            http.Start();
            new Thread(() =>
            {
                try
                {
                    while (http.IsListening)
                    {
                        HttpListenerContext ctx = http.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext ctx)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            string body = new StreamReader(ctx.Request.InputStream).ReadToEnd().Trim();
            Dictionary<string, object> q = body.StartsWith("{") ? json.Deserialize<Dictionary<string, object>>(body) : new Dictionary<string, object>();
            Func<string, string> arg = k => Convert.ToString(q.Where(kv => string.Equals(kv.Key, k, StringComparison.OrdinalIgnoreCase)).Select(kv => kv.Value).FirstOrDefault()
                ?? ctx.Request.QueryString[k] ?? "", CultureInfo.InvariantCulture);
            Func<string, DateTime> date = k => DateTime.ParseExact(arg(k), "yyyy-MM-dd", CultureInfo.InvariantCulture);
            string name = ctx.Request.Url.Segments.Last().Trim('/').ToLowerInvariant(), text;
            DateTime today = DateTime.Today;
            lock (sync)
            {
                switch (name)
                {
                    case "tradesummarybystock":
                        {
                            // For a broker one row per stock; for a stock (no broker) one row per broker. A side
                            // counts when its investor type is one of `type` ("FD": foreign and domestic; empty: all).
                            string broker = arg("brokerId"), stock = arg("stockId"), own = settings.Get("BrokerId"), type = arg("type");
                            bool perBroker = broker == "" && stock != "";
                            var sides = DayTrades(date("dateFrom"), date("dateTo"), stock, broker);
                            Func<Order, bool> typed = o => type == "" || type.Contains(o.InvestorType);
                            text = json.Serialize(sides.GroupBy(t => perBroker ? own : t.StockId).Select(g =>
                            {
                                List<Trade> buy = g.Where(t => typed(t.Buy)).ToList(), sell = g.Where(t => typed(t.Sell)).ToList();
                                double bv = buy.Sum(t => t.Volume), bval = buy.Sum(t => t.Volume * t.Price), sv = sell.Sum(t => t.Volume), sval = sell.Sum(t => t.Volume * t.Price);
                                double lot = stocks[g.First().StockId].Lot;
                                return new Dictionary<string, object>
                                {
                                    { "Stamp", today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) }, { "BrokerCode", perBroker ? own : broker }, { "SecurityCode", perBroker ? "" : g.Key }, { "Type", type },
                                    { "BuyFrequency", buy.Count }, { "BuyVolume", bv }, { "BuyValue", bval }, { "BuyAverage", bv == 0 ? 0 : bval / bv }, { "BuyLot", bv / lot },
                                    { "SellFrequency", sell.Count }, { "SellVolume", sv }, { "SellValue", sval }, { "SellAverage", sv == 0 ? 0 : sval / sv }, { "SellLot", sv / lot },
                                    { "NetVolume", bv - sv }, { "NetValue", bval - sval }, { "NetAverage", bv == sv ? 0 : (bval - sval) / (bv - sv) }, { "NetLot", (bv - sv) / lot },
                                    { "BuyBoard", string.Join(",", buy.Select(t => t.BoardId).Distinct()) }, { "SellBoard", string.Join(",", sell.Select(t => t.BoardId).Distinct()) }
                                };
                            }).Where(x => (int)x["BuyFrequency"] + (int)x["SellFrequency"] > 0).ToList());
                            break;
                        }
                    case "tradelist":
                        text = json.Serialize(DayTrades(date("dateFrom"), date("dateTo"), arg("stockId"), arg("brokerId")).Select(t => new Dictionary<string, object>
                        {
                            { "StockId", t.StockId }, { "BoardId", t.BoardId }, { "TradeTime", t.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture) }, { "TradeNumber", t.Id },
                            { "Price", t.Price }, { "Volume", t.Volume }, { "Lot", t.Lot }, { "Buyer", settings.Get("BrokerId") }, { "Seller", settings.Get("BrokerId") },
                            { "BuyerType", t.Buy.InvestorType }, { "SellerType", t.Sell.InvestorType }, { "BuyerOrderNumber", t.Buy.MarketOrderId }, { "SellerOrderNumber", t.Sell.MarketOrderId },
                            { "Change", t.Price - stocks[t.StockId].Prev }, { "Close", stocks[t.StockId].Prev }
                        }).ToList());
                        break;
                    case "totaltradeatprice":
                        // A trade counts as bought when the buyer's order took the offer, as sold when the seller's took the bid.
                        // The volumes are in lots: the client shows BuyVolume + SellVolume as the Lot column.
                        text = json.Serialize(DayTrades(date("dateFrom"), date("dateTo"), arg("stockId"), "").GroupBy(t => t.Price).OrderByDescending(g => g.Key).Select(g => new Dictionary<string, object>
                        {
                            { "Price", g.Key }, { "BuyFrequency", g.Count(t => t.Aggressor == "B") }, { "BuyVolume", g.Where(t => t.Aggressor == "B").Sum(t => t.Lot) },
                            { "BuyValue", g.Where(t => t.Aggressor == "B").Sum(t => t.Volume * t.Price) }, { "SellFrequency", g.Count(t => t.Aggressor != "B") },
                            { "SellVolume", g.Where(t => t.Aggressor != "B").Sum(t => t.Lot) }, { "SellValue", g.Where(t => t.Aggressor != "B").Sum(t => t.Volume * t.Price) },
                            { "Volume", g.Sum(t => t.Lot) }, { "Close", stocks[g.First().StockId].Prev }
                        }).ToList());
                        break;
                    case "marketsummary":
                        text = json.Serialize(boards.Select(b => new { b, day = trades.Where(t => t.BoardId == b["BoardId"]).ToList() }).Select(x => new Dictionary<string, object>
                        {
                            { "BoardCode", x.b["BoardId"] }, { "BoardName", x.b["BoardName"] }, { "Frequency", x.day.Count }, { "Volume", x.day.Sum(t => t.Volume) }, { "Value", x.day.Sum(t => t.Volume * t.Price) }
                        }).ToList());
                        break;
                    case "ordertracking2":
                        {
                            // The queue at the price of the order named, or at the stock, side and price given, in time priority.
                            Order named = orders.FirstOrDefault(o => o.MarketOrderId != "" && o.MarketOrderId == arg("marketOrderID"));
                            string stock = named != null ? named.StockId : arg("stock"), side = named != null ? named.BuySell : arg("side");
                            double price = named != null ? named.Price : Num(arg("price"));
                            List<Order> queue = orders.Where(o => o.Resting && o.StockId == stock && o.BuySell == side && o.Price == price).OrderBy(o => o.Seq).ToList();
                            text = json.Serialize(new Dictionary<string, object>
                            {
                                { "stockID", stock }, { "side", side }, { "price", price }, { "cumOrds", queue.Count }, { "cumVol", queue.Sum(o => o.Left * o.LotSize) },
                                { "cumVal", queue.Sum(o => o.Left * o.LotSize * o.Price) }, { "data", queue.Select((o, i) => new Dictionary<string, object>
                                {
                                    { "orderID", o.MarketOrderId }, { "volume", o.Lot * o.LotSize }, { "outstanding", o.Left * o.LotSize }, { "index", i + 1 }, { "orderTime", o.EntryTime },
                                    { "investorType", o.InvestorType }, { "linkedOrderNumber", "" }
                                }).ToList() }
                            });
                            break;
                        }
                    case "minuteohlclist":
                        text = json.Serialize(today < date("dateFrom") || today > date("dateTo") ? new List<Dictionary<string, object>>() : trades.Where(t => t.StockId == arg("stock"))
                            .GroupBy(t => t.Time.ToString("HH:mm", CultureInfo.InvariantCulture)).Select(g => new Dictionary<string, object>
                            {
                                { "AtHour", g.First().Time.Hour }, { "AtMinute", g.First().Time.Minute }, { "Open", g.First().Price }, { "High", g.Max(t => t.Price) },
                                { "Low", g.Min(t => t.Price) }, { "Close", g.Last().Price }, { "Vol", g.Sum(t => t.Volume) }, { "Freq", g.Count() }, { "Val", g.Sum(t => t.Volume * t.Price) }
                            }).ToList());
                        break;
                    case "orderlistbypage":
                        {
                            string side = arg("orderVerb");
                            double price = Num(arg("price")), limit = Num(arg("limit"));
                            var list = orders.Where(o => o.Resting && o.StockId == arg("stockId") && o.BoardId == arg("board") && o.BuySell == side && (price == 0 || o.Price == price))
                                .OrderBy(o => side == "B" ? -o.Price : o.Price).ThenBy(o => o.Seq).Skip((int)Num(arg("offset"))).Take(limit > 0 ? (int)limit : int.MaxValue);
                            text = json.Serialize(list.Select(o => new Dictionary<string, object>
                            {
                                { "OrderNumber", o.MarketOrderId }, { "OrderTime", o.EntryTime }, { "StockCode", o.StockId }, { "Board", o.BoardId }, { "Price", o.Price },
                                { "Volume", o.Left * o.LotSize }, { "Change", o.Price - stocks[o.StockId].Prev }, { "ChangePercentage", Math.Round((o.Price - stocks[o.StockId].Prev) * 100 / stocks[o.StockId].Prev, 2) },
                                { "Brokercode", settings.Get("BrokerId") }, { "InvestorType", o.InvestorType }, { "OrderVerb", o.BuySell }
                            }).ToList());
                            break;
                        }
                    case "getohlcdaily":
                        {
                            string code = arg("stockid");
                            List<Bar> bars = history.Where(b => b.Code == code).ToList();
                            Stock s;
                            if (stocks.TryGetValue(code, out s) && s.Row != null && s.Freq > 0)
                            {
                                bars.Add(new Bar { Date = today, Code = code, Open = s.Open, High = s.High, Low = s.Low, Close = s.Last, Volume = s.Volume, Value = s.Value, Frequency = s.Freq });
                            }
                            text = json.Serialize(bars.Where(b => b.Date >= date("From") && b.Date <= date("To")).OrderBy(b => b.Date).Select(b => new Dictionary<string, object>
                            {
                                { "Stamp", b.Date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) }, { "StockCode", b.Code }, { "Open", b.Open }, { "High", b.High },
                                { "Low", b.Low }, { "Close", b.Close }, { "Volume", b.Volume }, { "Value", b.Value }, { "Frequency", b.Frequency }
                            }).ToList());
                            break;
                        }
                    case "regionalcurrency":
                        text = json.Serialize(stocks.Values.Where(s => s.Row == null && string.Equals(s.Kind, arg("Type"), StringComparison.OrdinalIgnoreCase)).Select(s => new Dictionary<string, object>
                        {
                            { "Code", s.Id }, { "Name", s.Name }, { "Open", s.Open }, { "High", s.High }, { "Low", s.Low }, { "Close", s.Last }, { "Change", Math.Round(s.Last - s.Prev, 2) },
                            { "PercentageChange", Math.Round((s.Last - s.Prev) * 100 / s.Prev, 2) }, { "Type", s.Kind }
                        }).ToList());
                        break;
                    case "getwatchlist":
                        {
                            string lists;
                            // The client strips the first 8 and last 2 characters of the body; "{  }\r\n" means none saved.
                            text = watchlists.TryGetValue(arg("userid").ToUpperInvariant(), out lists) ? "{\"res\":\"" + lists + "\"}" : "{  }\r\n";
                            break;
                        }
                    case "setwatchlist":
                        watchlists[arg("userid").ToUpperInvariant()] = arg("stock");
                        File.WriteAllLines(watchlistFile, new[] { "UserId|Lists" }.Concat(watchlists.Select(kv => kv.Key + "|" + kv.Value)));
                        text = "{\"res\":\"OK\"}";
                        break;
                    default:
                        ctx.Response.StatusCode = 404;
                        text = "{}";
                        break;
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// Today's trades when the range holds today, narrowed to a stock and to a broker (every
        /// trade is the stand-in broker's on both sides); empty names match all.
        /// </summary>
        private List<Trade> DayTrades(DateTime from, DateTime to, string stock, string broker)
        {
            bool none = DateTime.Today < from || DateTime.Today > to || (broker != "" && broker != settings.Get("BrokerId"));
            return none ? new List<Trade>() : trades.Where(t => stock == "" || t.StockId == stock).ToList();
        }
    }
}
