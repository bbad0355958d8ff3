// Stand-in for the trading server (RT, MI and ARM channels) and the market-data server (IQP), which
// can't be had. Connections speak the SecureMultiSocket envelope: every message is
// [1 byte channel][4 byte big-endian payload length][payload]; channel 0 = hello (8-byte clientId),
// 1 = IQP, 2 = RT, 3 = MI, 4 = RTBO, 5 = ARM. Frames are read and built with TALRANIA.ProtocolFraming.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TradingServer
{
    /// <summary>
    /// One client connection with its framers, its logged-on user and its market-data subscriptions.
    /// </summary>
    public class Conn
    {
        public TcpClient Tcp;
        public Stream Stream;
        public long ClientId;
        public string User;
        public readonly RemoteTradingFraming Rt = new RemoteTradingFraming();
        public readonly MIFraming Mi = new MIFraming();
        public readonly IqpProtocolFraming Iqp = new IqpProtocolFraming();
        public readonly Dictionary<string, List<int>> QuoteFields = new Dictionary<string, List<int>>();
        public readonly HashSet<string> Quotes = new HashSet<string>();
        public readonly HashSet<string> Books = new HashSet<string>();
        public readonly HashSet<char> Top20s = new HashSet<char>();
        public bool Market, LiveTrade, LiveOrder;

        public void Send(int channel, byte[] payload)
        {
            byte[] msg = new byte[payload.Length + 5];
            msg[0] = (byte)channel;
            msg[1] = (byte)(payload.Length >> 24);
            msg[2] = (byte)(payload.Length >> 16);
            msg[3] = (byte)(payload.Length >> 8);
            msg[4] = (byte)payload.Length;
            Buffer.BlockCopy(payload, 0, msg, 5, payload.Length);
            try
            {
                lock (this)
                {
                    Stream.Write(msg, 0, msg.Length);
                }
            }
            catch (Exception)
            {
                Tcp.Close();
            }
        }
    }

    public partial class Server : IDisposable
    {
        private readonly object sync = new object();
        private readonly List<Conn> conns = new List<Conn>();
        private TcpListener tradingListener, marketListener;
        private Timer sessionTimer;

        public int TradingPort { get; private set; }
        public int MarketPort { get; private set; }

        public void Start(int tradingPort, int marketPort, int httpPort)
        {
            tradingListener = Listen(tradingPort, false);
            TradingPort = ((IPEndPoint)tradingListener.LocalEndpoint).Port;
            marketListener = Listen(marketPort, true);
            MarketPort = ((IPEndPoint)marketListener.LocalEndpoint).Port;
            StartHttp(httpPort);
            string session = SessionText();
            sessionTimer = new Timer(_ =>
            {
                lock (sync)
                {
                    if (session != SessionText())
                    {
                        session = SessionText();
                        foreach (Conn c in conns.Where(x => x.Market))
                        {
                            c.Send(1, c.Iqp.CreateFrame(new ControlFrameData { Data = session }, 0));
                        }
                    }
                }
            }, null, 30000, 30000);
        }

        private TcpListener Listen(int port, bool market)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient tcp = l.AcceptTcpClient();
                        new Thread(() => Serve(tcp, market)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            return l;
        }

        public void Dispose()
        {
            sessionTimer.Dispose();
            tradingListener.Stop();
            marketListener.Stop();
            http.Close();
            lock (sync)
            {
                foreach (Conn c in conns)
                {
                    c.Tcp.Close();
                }
            }
        }

        private static bool ReadExact(Stream s, byte[] buf)
        {
            for (int got = 0, n; got < buf.Length; got += n)
            {
                if ((n = s.Read(buf, got, buf.Length - got)) <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void Serve(TcpClient tcp, bool market)
        {
            Conn c = new Conn { Tcp = tcp, Stream = tcp.GetStream(), Market = market };
            c.Rt.InitStateMachine();
            c.Rt.ResetStateMachine();
            c.Rt.OnNewFrame += (s, e) => Guard(() => OnRt(c, (RTData)e.Data));
            c.Mi.InitStateMachine();
            c.Mi.ResetStateMachine();
            c.Mi.OnNewFrame += (s, e) => Guard(() => OnMi(c, (MIData)e.Data));
            WireIqp(c);
            lock (sync)
            {
                conns.Add(c);
            }
            try
            {
                byte[] head = new byte[5];
                while (ReadExact(c.Stream, head))
                {
                    byte[] payload = new byte[(head[1] << 24) | (head[2] << 16) | (head[3] << 8) | head[4]];
                    if (!ReadExact(c.Stream, payload))
                    {
                        break;
                    }
                    lock (sync)
                    {
                        Dispatch(c, head[0], payload);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Connection closed: " + e.Message);
            }
            lock (sync)
            {
                conns.Remove(c);
            }
            tcp.Close();
        }

        private void Dispatch(Conn c, int channel, byte[] payload)
        {
            IFraming framer = channel == 1 ? c.Iqp : channel == 2 ? c.Rt : channel == 3 ? (IFraming)c.Mi : null;
            if (channel == 0 && payload.Length == 8)
            {
                c.ClientId = payload.Aggregate(0L, (v, b) => (v << 8) | b);
                if (c.Market)
                {
                    c.Send(1, c.Iqp.CreateFrame(new ControlFrameData { Data = SessionText() }, 0));
                }
            }
            else if (channel == 5)
            {
                Guard(() => OnArm(c, Encoding.UTF8.GetString(payload).Split('\x02')));
            }
            else if (framer != null)
            {
                foreach (byte b in payload)
                {
                    Guard(() => framer.ProcessStream((char)b));
                }
            }
        }

        /// <summary>A request that fails is logged and dropped; the connection stays up.</summary>
        private static void Guard(Action request)
        {
            try
            {
                request();
            }
            catch (Exception e)
            {
                Console.WriteLine("Request failed: " + e);
            }
        }

        private IEnumerable<Conn> UserConns(string clientId)
        {
            return conns.Where(x => x.User != null && users[x.User].Clients.Contains(clientId)).ToList();
        }

        private void SendRt(Conn c, RTData d)
        {
            c.Send(2, c.Rt.CreateFrame(d, 0));
        }

        private void SendMi(Conn c, MIData d)
        {
            d.SequenceNumber = "0";
            c.Send(3, c.Mi.CreateFrame(d, 0));
        }

        private static string Str(double v)
        {
            return v.ToString("0.##", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses a number as the client writes it: invariant culture, thousands separated by commas.
        /// </summary>
        private static double Num(string s)
        {
            double v;
            return double.TryParse((s ?? "").Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        /// <summary>
        /// Copies every column of a data row onto the same-named string property of a frame class.
        /// </summary>
        private static T Fill<T>(T target, Dictionary<string, string> row)
        {
            foreach (var kv in row)
            {
                var p = typeof(T).GetProperty(kv.Key);
                if (p != null && p.PropertyType == typeof(string) && p.CanWrite)
                {
                    p.SetValue(target, kv.Value, null);
                }
            }
            return target;
        }

        private void OnRt(Conn c, RTData d)
        {
            int type = (int)Num(d.PacketType);
            if (type == (int)EnumRemoteTradingFrame.LogOn)
            {
                RTLogOnData r = new RTLogOnData(d);
                User u;
                string reason = !users.TryGetValue(r.UserId.ToUpperInvariant(), out u) ? "Unknown user id"
                    : u.Row["Password"] != r.Password ? "Invalid password" : null;
                if (reason != null)
                {
                    SendRt(c, new RTLogOnDeniedData { UserId = r.UserId, Reason = reason });
                    return;
                }
                c.User = u.Id;
                SendRt(c, new RTLogOnAcceptedData { UserId = u.Id, Reason = "Logon accepted", DataCreatedTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture), UserPin = "" });
                RTInitUserData init = new RTInitUserData();
                for (int i = 0; i < init.Fields.Count; i++)
                {
                    init.Fields[i] = "0";
                }
                SendRt(c, Fill(init, u.Row));
                return;
            }
            if (type == (int)EnumRemoteTradingFrame.CheckConnect)
            {
                RTCheckConnectDataRequest r = new RTCheckConnectDataRequest(d);
                SendRt(c, new RTCheckConnectData { Message = c.User == null ? "Not logged on" : "Connected", vSeq = r.vSeq });
                return;
            }
            // The board, broker and stock lists are asked for as soon as the client connects, before log-on.
            if (c.User == null && type != (int)EnumRemoteTradingFrame.AllBoard && type != (int)EnumRemoteTradingFrame.AllStock && type != (int)EnumRemoteTradingFrame.AllBroker)
            {
                SendRt(c, new RTMessageData { From = "SERVER", To = "", Message = "Not logged on" });
                return;
            }
            User user = c.User == null ? null : users[c.User];
            switch ((EnumRemoteTradingFrame)type)
            {
                case EnumRemoteTradingFrame.LogOnPin:
                    {
                        RTLogOnPin r = new RTLogOnPin(d);
                        if (r.UserId.ToUpperInvariant() == user.Id && r.PIN == user.Row["PIN"])
                        {
                            SendRt(c, new RTLogOnPinAccepted { UserId = user.Id, Reason = "PIN accepted", DataCreatedTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) });
                        }
                        else
                        {
                            SendRt(c, new RTLogOnPinDenied { UserId = r.UserId, Reason = r.PIN == "" ? "PIN is empty" : "Invalid PIN" });
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.InitBrokerInterface:
                    SendRt(c, Fill(new RTInitBrokerInterfaceData(), settings));
                    break;
                case EnumRemoteTradingFrame.LoadPolicy:
                    SendRt(c, Fill(new RTPasswordPolicyData(), settings));
                    break;
                case EnumRemoteTradingFrame.PriceFraksi:
                    for (int i = 0; i < fractions.Count; i++)
                    {
                        RTPriceFraksiData f = Fill(new RTPriceFraksiData(), fractions[i]);
                        f.Record = (i + 1).ToString(CultureInfo.InvariantCulture);
                        f.TotalRecord = fractions.Count.ToString(CultureInfo.InvariantCulture);
                        SendRt(c, f);
                    }
                    break;
                case EnumRemoteTradingFrame.ClientARAP:
                    foreach (Client cl in UserClients(user))
                    {
                        double t2 = trades.Where(t => t.Sell.ClientId == cl.Id).Sum(t => t.Price * t.Volume) - trades.Where(t => t.Buy.ClientId == cl.Id).Sum(t => t.Price * t.Volume);
                        SendRt(c, new RTClientARAPData { DealerId = cl.Row.Get("DealerId"), ClientId = cl.Id, ArAp = Str(t2), T1 = "0", T2 = Str(t2), T3 = "0" });
                    }
                    break;
                case EnumRemoteTradingFrame.AllBoard:
                    for (int i = 0; i < boards.Count; i++)
                    {
                        RTAllBoardData b = Fill(new RTAllBoardData(), boards[i]);
                        b.RecordCount = (i + 1).ToString(CultureInfo.InvariantCulture);
                        b.TotalRecord = boards.Count.ToString(CultureInfo.InvariantCulture);
                        SendRt(c, b);
                    }
                    break;
                case EnumRemoteTradingFrame.AllStock:
                    {
                        string[] v = new RTAllStockDataRequest(d).VersionRevision.Split(';');
                        List<Stock> list = stocks.Values.Where(s => s.Row != null).ToList();
                        for (int i = v.Length > 1 ? (int)Num(v[1]) : 0; i < list.Count; i++)
                        {
                            RTAllStockData s = Fill(new RTAllStockData(), list[i].Row);
                            s.RecordRowNumber = (i + 1).ToString(CultureInfo.InvariantCulture);
                            s.RecordCount = list.Count.ToString(CultureInfo.InvariantCulture);
                            s.VersionRevision = settings.Get("DataVersion");
                            SendRt(c, s);
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.AllBroker:
                    foreach (var row in brokers)
                    {
                        SendRt(c, new RTAllBrokerData { BrokerId = row["BrokerId"], BrokerName = row["BrokerName"], RecordCount = brokers.Count.ToString(CultureInfo.InvariantCulture), VersionRevision = settings.Get("DataVersion") });
                    }
                    break;
                case EnumRemoteTradingFrame.AllClient:
                    {
                        List<Client> list = UserClients(user).ToList();
                        for (int i = 0; i < list.Count; i++)
                        {
                            RTAllClientData a = Fill(new RTAllClientData(), list[i].Row);
                            a.RecordNumber = (i + 1).ToString(CultureInfo.InvariantCulture);
                            a.RecordCount = list.Count.ToString(CultureInfo.InvariantCulture);
                            SendRt(c, a);
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.ClientPortfolioHeader:
                    {
                        Client cl = OwnClient(user, new RTClientPortfolioHeaderDataRequest(d).ClientId);
                        if (cl != null)
                        {
                            RTClientPortfolioHeaderData h = Fill(new RTClientPortfolioHeaderData(), cl.Row);
                            h.CreditLimit = Str(cl.CreditLimit);
                            SendRt(c, h);
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.ClientPortfolioDetail:
                    {
                        Client cl = OwnClient(user, new RTClientPortfolioDetailDataRequest(d).ClientId);
                        if (cl != null)
                        {
                            foreach (var h in cl.Holdings)
                            {
                                Stock s = stocks[h.Key];
                                double last = s.LastOrPrev, mv = h.Value.Volume * last, sv = h.Value.Volume * h.Value.AvgPrice;
                                SendRt(c, new RTClientPortfolioDetailData
                                {
                                    ClientId = cl.Id, StockId = s.Id, Balance = Str(h.Value.Volume - Done(cl, s.Id, "B") + Done(cl, s.Id, "S")), CurrencyId = "IDR", AvgPrice = Str(h.Value.AvgPrice),
                                    MarketPrice = Str(last), StockValue = Str(sv), LQValue = Str(mv * (1 - s.Haircut)), MarketValue = Str(mv), Profit = Str(mv - sv),
                                    Unrealized = Str(mv - sv), Bebas = Str(h.Value.Volume), Jaminan = "0", Buy = Str(Done(cl, s.Id, "B")), Sell = Str(Done(cl, s.Id, "S")),
                                    Bid = Str(Open(cl, s.Id, "B", null)), Offer = Str(Open(cl, s.Id, "S", null)), Liquidity = s.Row.Get("Liquidity"), ClosePrice = Str(s.Prev),
                                    Haircut = Str(s.Haircut), RecordCount = cl.Holdings.Count.ToString(CultureInfo.InvariantCulture), MultiPlier = "1", ProductLimit = "0",
                                    BidAmount = Str(OpenAmount(cl, s.Id, "B")), BuyRT = "0", SellRT = "0"
                                });
                            }
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.ClientPositionPortfolio:
                    {
                        string id = new RTClientPositionPortfolioDataRequest(d).ClientId;
                        foreach (Client cl in UserClients(user).Where(x => id == "" || x.Id == id))
                        {
                            double mv = MarketValue(cl, false), lq = MarketValue(cl, true);
                            RTClientPositionPortfolioData p = Fill(new RTClientPositionPortfolioData(), cl.Row);
                            p.Date = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
                            p.CurrencyId = "IDR";
                            p.CreditLimit = Str(cl.CreditLimit);
                            p.AC = Str(OtherCash(cl));
                            p.Deposit = cl.Row.Get("Cash");
                            p.Buy = Str(DoneAmount(cl, "B"));
                            p.Sell = Str(DoneAmount(cl, "S"));
                            p.Bid = Str(OpenAmount(cl, null, "B"));
                            p.Offer = Str(OpenAmount(cl, null, "S"));
                            p.MarketValue = Str(mv);
                            p.LQValue = Str(lq);
                            p.TradeLimit = Str(TradeLimit(cl));
                            p.Interset = "0";
                            p.Loan = Str(Math.Max(0, -cl.Cash));
                            SendRt(c, p);
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.ClientCash:
                    foreach (Client cl in UserClients(user))
                    {
                        double arap = DoneAmount(cl, "S") - DoneAmount(cl, "B");
                        SendRt(c, new RTClientCashData
                        {
                            ClientId = cl.Id, CurrencyId = "IDR", CurencyRate = settings.Get("CurrencyRate"), Deposit = cl.Row.Get("Cash"), AC = Str(OtherCash(cl)),
                            AR = Str(Math.Max(0, arap)), AP = Str(Math.Max(0, -arap)),
                            Buy = Str(DoneAmount(cl, "B")), Sell = Str(DoneAmount(cl, "S")), Bid = Str(OpenAmount(cl, null, "B")), Offer = Str(OpenAmount(cl, null, "S")),
                            TradeLimit = Str(TradeLimit(cl)), FullSubscribed = "0", RecordCount = UserClients(user).Count().ToString(CultureInfo.InvariantCulture),
                            Interest = "0", BeginBuy = "0", BeginSell = "0"
                        });
                    }
                    break;
                case EnumRemoteTradingFrame.ClientStock:
                    foreach (Client cl in UserClients(user))
                    {
                        foreach (var h in cl.Holdings)
                        {
                            Stock s = stocks[h.Key];
                            // Balance is what the day began with: the client takes today's sells and offers off it.
                            SendRt(c, new RTClientStockData
                            {
                                ClientId = cl.Id, StockId = s.Id, StockName = s.Row.Get("StockName"), CurrencyId = "IDR", CurrencyRate = settings.Get("CurrencyRate"), AvgPrice = Str(h.Value.AvgPrice),
                                Bebas = Str(h.Value.Volume), Jaminan = "0", Buy = Str(Done(cl, s.Id, "B")), Sell = Str(Done(cl, s.Id, "S")), Bid = Str(Open(cl, s.Id, "B", null)),
                                Offer = Str(Open(cl, s.Id, "S", null)), Balance = Str(h.Value.Volume - Done(cl, s.Id, "B") + Done(cl, s.Id, "S")), Balance2 = Str(h.Value.Volume - Open(cl, s.Id, "S", null)),
                                OnHand = Str(h.Value.Volume), Profit = Str(h.Value.Volume * (s.LastOrPrev - h.Value.AvgPrice)), MarketPrice = Str(s.LastOrPrev),
                                ClosePrice = Str(s.Prev), Liquidity = s.Row.Get("Liquidity"), Haircut = Str(s.Haircut), RecordCount = cl.Holdings.Count.ToString(CultureInfo.InvariantCulture)
                            });
                        }
                    }
                    break;
                case EnumRemoteTradingFrame.TradeLimit:
                    {
                        RTTradeLimitDataRequest r = new RTTradeLimitDataRequest(d);
                        Client cl = OwnClient(user, r.ClientId);
                        if (cl != null)
                        {
                            SendRt(c, new RTTradeLimitData { ClientId = cl.Id, TradeLimit = Str(TradeLimit(cl)), StockId = r.StockID, StockLimit = Str(Available(cl, r.StockID, null)), SalesLimit = Str(TradeLimit(cl)), OverCeiling = "0" });
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.TradeLimitSell:
                    {
                        RTTradeLimitSellDataRequest r = new RTTradeLimitSellDataRequest(d);
                        Client cl = OwnClient(user, r.ClientId);
                        if (cl != null && stocks.ContainsKey(r.StockID))
                        {
                            SendRt(c, new RTTradeLimitSellData { ClientId = cl.Id, TradeLimit = Str(Available(cl, r.StockID, null) * stocks[r.StockID].LastOrPrev) });
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.StockBalance:
                    {
                        RTStockBalanceDataRequest r = new RTStockBalanceDataRequest(d);
                        Client cl = OwnClient(user, r.ClientId);
                        if (cl != null && stocks.ContainsKey(r.StockId))
                        {
                            double bal = Available(cl, r.StockId, null);
                            SendRt(c, new RTStockBalanceData { ClientId = cl.Id, StockId = r.StockId, StockBalance = Str(bal), AmmountBalance = Str(bal * stocks[r.StockId].LastOrPrev) });
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.CurrentRatio:
                    {
                        Client cl = OwnClient(user, new RTCurrentRatioRequest(d).ClientID);
                        if (cl != null)
                        {
                            SendRt(c, new RTCurrentRatioData { ClientID = cl.Id, CurrentRatio = Ratio(cl, 0), BidCreditLimit = Str(TradeLimit(cl)) });
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.NewCurrentRatio:
                    {
                        RTPotentialRatioRequest r = new RTPotentialRatioRequest(d);
                        Client cl = OwnClient(user, r.ClientID);
                        if (cl != null)
                        {
                            SendRt(c, new RTPotentialRatioData { ClientID = cl.Id, PotentialRatio = Ratio(cl, OpenAmount(cl, null, "B") + Num(r.Withdraw)) });
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.OrderSave:
                    SaveOrder(c, user, new RTOrderSaveDataRequest(d));
                    break;
                case EnumRemoteTradingFrame.SendOrder:
                    {
                        RTSendOrderData r = new RTSendOrderData(d);
                        Order o = orders.FirstOrDefault(x => x.Id.ToString(CultureInfo.InvariantCulture) == r.OrderId && user.Clients.Contains(x.ClientId));
                        if (o != null && o.Status == "w")
                        {
                            Withdraw(o, user.Id);
                        }
                        else if (o != null && (o.Status == "o" || o.Status == "a"))
                        {
                            SendToMarket(o);
                        }
                        SendRt(c, new RTSendOrderData { OrderId = r.OrderId, Status = o == null ? "R" : o.Status });
                        break;
                    }
                case EnumRemoteTradingFrame.OrderWithdraw:
                    {
                        RTOrderWithdrawData r = new RTOrderWithdrawData(d);
                        Order o = orders.FirstOrDefault(x => x.Id.ToString(CultureInfo.InvariantCulture) == r.OrderId && user.Clients.Contains(x.ClientId));
                        if (o != null)
                        {
                            Withdraw(o, user.Id);
                        }
                        SendRt(c, new RTOrderWithdrawData { OrderId = r.OrderId, Status = o == null ? "R" : o.Status, UserId = r.UserId, TerminalId = r.TerminalId });
                        break;
                    }
                case EnumRemoteTradingFrame.AllOrder:
                    {
                        RTAllOrderDataRequest r = new RTAllOrderDataRequest(d);
                        List<Order> list = orders.Where(o => user.Clients.Contains(o.ClientId) && (r.ClientId == "" || r.ClientId == user.Id || o.ClientId == r.ClientId)
                            && (r.StockId == "" || o.StockId == r.StockId) && (r.BuySell == "" || o.BuySell == r.BuySell)).ToList();
                        foreach (Order o in list)
                        {
                            SendRt(c, AllOrderRow(o, list.Count));
                        }
                        break;
                    }
                case EnumRemoteTradingFrame.ChangePassword:
                    {
                        RTChangePasswordDataRequest r = new RTChangePasswordDataRequest(d);
                        bool ok = r.OldPassword == user.Row["Password"] && r.NewPassword.Length >= Num(settings.Get("MinPasswordLenght"));
                        if (ok)
                        {
                            user.Row["Password"] = r.NewPassword;
                        }
                        SendRt(c, new RTChangePasswordData { Message = ok ? "Password changed" : "Password not changed: old password wrong or new password too short" });
                        break;
                    }
                case EnumRemoteTradingFrame.ArmApprove:
                    user.Row["ArmApprove"] = new RTArmApproveDataRequest(d).ArmApprove;
                    SendRt(c, new RTArmApproveData { Message = "Smart order disclaimer recorded" });
                    break;
                case EnumRemoteTradingFrame.ChangePin:
                    {
                        RTChangePinRequest r = new RTChangePinRequest(d);
                        bool ok = r.OldPIN == user.Row["PIN"] && r.NewPIN.Length >= Num(settings.Get("MinPINLenght"));
                        if (ok)
                        {
                            user.Row["PIN"] = r.NewPIN;
                        }
                        SendRt(c, new RTChangePINData { Message = ok ? "PIN changed" : "PIN not changed: old PIN wrong or new PIN too short" });
                        break;
                    }
            }
        }

        private RTAllOrderData AllOrderRow(Order o, int count)
        {
            Client cl = clients[o.ClientId];
            return new RTAllOrderData
            {
                OrderId = o.Id.ToString(CultureInfo.InvariantCulture), EntryTime = o.EntryTime, MatchTime = o.MatchTime, BoardID = o.BoardId, Advertisement = "0",
                BasketOrder = "0", BuySell = o.BuySell, StockId = o.StockId, OrderPrice = Str(o.Price), OrderLot = Str(o.Lot), OrderVolume = Str(o.Lot * o.LotSize),
                ClientId = o.ClientId, InvestorType = o.InvestorType, OutstandingLot = Str(o.Left), DoneLot = Str(o.DoneLot), DoneVolume = Str(o.DoneLot * o.LotSize),
                PrevDoneVolume = "0", OrderStatus = o.Status, MarketOrderId = o.MarketOrderId, OutstandingVolume = Str(o.Left * o.LotSize), OverLimit = "0", Short = "0",
                Amount = Str(o.Price * o.Lot * o.LotSize), TradeLimit = Str(TradeLimit(cl)), StockBalance = Str(Available(cl, o.StockId, null)), BrokerId = settings.Get("BrokerId"),
                OrderType = o.OrderType, OrderExpire = o.OrderExpire, EntryBy = o.UserId, PrevOrderId = o.PrevOrderId.ToString(CultureInfo.InvariantCulture),
                ClientOfficeId = cl.Row.Get("OfficeId"), SalesId = cl.Row.Get("SalesId"), DealerId = cl.Row.Get("DealerId"), ControllerId = cl.Row.Get("ControllerId"),
                LotInShare = Str(o.LotSize), MarketId = "BEJ", CurrencyId = "IDR", Note = o.Note, LastUpdate = o.LastUpdate, RecordCount = count.ToString(CultureInfo.InvariantCulture),
                ClientOrderID = o.ClientOrderId, ClientName = cl.Row.Get("ClientName"), AvgPx = Str(o.Price)
            };
        }

        private void PushOrderChanged(Order o, double execLot)
        {
            foreach (Conn c in UserConns(o.ClientId))
            {
                SendRt(c, new RTOrderChangedData
                {
                    KodePerubahan = o.Status, OrderId = o.Id.ToString(CultureInfo.InvariantCulture), MarketOrderId = o.MarketOrderId, IntMatch = Str(o.DoneLot),
                    ExecQty = Str(execLot * o.LotSize), NegDealVolume = "0", MatchQty = Str(o.DoneLot * o.LotSize), UserId = o.UserId, Note = o.Note,
                    OrderStatus = o.Status, LastUpdate = o.LastUpdate, vSec = o.Id.ToString(CultureInfo.InvariantCulture), WClOrdID = o.ClientOrderId
                });
            }
        }

        private void OnMi(Conn c, MIData d)
        {
            switch (d.PacketType)
            {
                case "22":
                    {
                        MIDataLogOn r = new MIDataLogOn(d);
                        // Accepted when the same client (the hello's clientId) has logged this user on over RT.
                        if (conns.Any(x => x.ClientId == c.ClientId && x.User == r.UserId.ToUpperInvariant()))
                        {
                            c.User = r.UserId.ToUpperInvariant();
                        }
                        break;
                    }
                case "21":
                    SendMi(c, new MIDataCheckConnect(d));
                    break;
                case "10":
                    if (c.User != null)
                    {
                        MIDataAllRTOrderRequest r = new MIDataAllRTOrderRequest(d);
                        List<Order> list = orders.Where(o => o.MarketOrderId != "" && users[c.User].Clients.Contains(o.ClientId)
                            && MiMatch(c.User, o, o.Price, r.StockId, r.BuySell, r.BoardId, r.ClientId, r.MarketOrderId, r.Price)).ToList();
                        foreach (Order o in list)
                        {
                            Client cl = clients[o.ClientId];
                            SendMi(c, new MIDataAllRTOrder
                            {
                                MarketOrderId = o.MarketOrderId, MarketReference = o.ClientOrderId, OrderTime = o.EntryTime, OrderStatus = o.Status, InvestorType = o.InvestorType,
                                BoardId = o.BoardId, StockId = o.StockId, BuySell = o.BuySell, OrderPrice = Str(o.Price), OrderLot = Str(o.Lot), OrderVolume = Str(o.Lot * o.LotSize),
                                Outstanding = Str(o.Left * o.LotSize), DoneVolume = Str(o.DoneLot * o.LotSize), OrderAmount = Str(o.Price * o.Lot * o.LotSize), MarketUserId = o.UserId,
                                PrevMarketReference = "", OrderType = o.OrderType, OrderExpire = o.OrderExpire, MarketId = "BEJ", BrokerId = settings.Get("BrokerId"), SplitVolume = "0",
                                RecordCount = list.Count.ToString(CultureInfo.InvariantCulture), ComplianceID = cl.Row.Get("ComplianceID"), ClientId = o.ClientId,
                                ClientName = cl.Row.Get("ClientName"), ClientAlt = "", SPID = cl.Row.Get("SalesId"), SalesName = ""
                            });
                        }
                    }
                    break;
                case "11":
                    if (c.User != null)
                    {
                        MIDataAllRTTradeRequest r = new MIDataAllRTTradeRequest(d);
                        var list = trades.SelectMany(t => new[] { Tuple.Create(t, t.Buy), Tuple.Create(t, t.Sell) }).Where(x => users[c.User].Clients.Contains(x.Item2.ClientId)
                            && MiMatch(c.User, x.Item2, x.Item1.Price, r.StockId, r.BuySell, r.BoardId, r.ClientId, r.MarketOrderId, r.Price)).ToList();
                        foreach (var x in list)
                        {
                            SendMi(c, AllTradeRow(x.Item1, x.Item2, list.Count));
                        }
                    }
                    break;
            }
        }

        /// <summary>One side of a trade as a row of the all-trades (AllTradeList) reply.</summary>
        private MIDataAllRTTrade AllTradeRow(Trade t, Order o, int count)
        {
            Client cl = clients[o.ClientId];
            return new MIDataAllRTTrade
            {
                MarketTradeId = t.Id.ToString(CultureInfo.InvariantCulture), TradeTime = t.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture), OrderTime = o.EntryTime,
                BoardId = t.BoardId, CounterpartBrokerId = settings.Get("BrokerId"), BuySell = o.BuySell, StockId = t.StockId, InvestorType = o.InvestorType,
                TradePrice = Str(t.Price), TradeLot = Str(t.Lot), TradeVolume = Str(t.Volume), Amount = Str(t.Price * t.Volume), MarketReference = o.ClientOrderId,
                MarketOrderId = o.MarketOrderId, TradeStatus = "M", MarketId = "BEJ", BrokerId = settings.Get("BrokerId"), RecordCount = count.ToString(CultureInfo.InvariantCulture),
                ComplianceID = cl.Row.Get("ComplianceID"), ClientID2 = o.ClientId, OrderID = o.Id.ToString(CultureInfo.InvariantCulture), ClientName = cl.Row.Get("ClientName"),
                SalesPersonID = cl.Row.Get("SalesId"), ClintALT = "", ClientID = o.ClientId, SalesName = ""
            };
        }

        /// <summary>
        /// The filters of an all-orders or all-trades request: empty text, order id "0" and price 0
        /// match all; a client id equal to the user's id means all of the user's clients, as in AllOrder.
        /// </summary>
        private static bool MiMatch(string user, Order o, double price, string stock, string side, string board, string client, string orderId, string atPrice)
        {
            return (stock == "" || o.StockId == stock) && (side == "" || o.BuySell == side) && (board == "" || o.BoardId == board)
                && (client == "" || client == user || o.ClientId == client) && (Num(orderId) == 0 || o.MarketOrderId == orderId)
                && (Num(atPrice) == 0 || price == Num(atPrice));
        }

        private void PushMiTrade(Trade t, Order o)
        {
            Client cl = clients[o.ClientId];
            foreach (Conn c in UserConns(o.ClientId))
            {
                SendMi(c, new MIDataTradeList
                {
                    UserId = o.UserId, ClientId = o.ClientId, OrderId = o.Id.ToString(CultureInfo.InvariantCulture), StockId = t.StockId, MarketTradeId = t.Id.ToString(CultureInfo.InvariantCulture),
                    MarketOrderId = o.MarketOrderId, MarketReference = o.ClientOrderId, PrevMarketReference = "", MarketUserId = o.UserId, BrokerId = settings.Get("BrokerId"),
                    MarketDate = t.Time.ToString("MM/dd/yy", CultureInfo.InvariantCulture), MarketTime = t.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture), MarketStatus = o.Status,
                    EntryBy = o.UserId, InvestorType = o.InvestorType, BoardId = t.BoardId, CounterpartBrokerId = settings.Get("BrokerId"), CounterpartMarketUserId = "", SecurityId = t.StockId,
                    BuySell = o.BuySell, MarketPrice = Str(t.Price), MarketOrderLot = Str(o.Lot), MarketOrderVolume = Str(o.Lot * o.LotSize), MarketDoneLot = Str(t.Lot),
                    MarketDoneVolume = Str(t.Volume), OrderType = o.OrderType, OrderExpire = o.OrderExpire, ExpireDate = "", ConfirmTime = t.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                    ComplianceID = cl.Row.Get("ComplianceID"), ClientName = cl.Row.Get("ClientName"), SPID = cl.Row.Get("SalesId"), SalesName = ""
                });
                // The trade also comes as a row of the all-trades reply, which open trade lists take in as it arrives.
                SendMi(c, AllTradeRow(t, o, 1));
            }
        }

        /// <summary>
        /// Smart orders, one request per message, fields ended by \x02:
        /// GetBotList client | DeleteBot client bot clientOrder user |
        /// CreateBot client name clientOrder stock B/S rule price volume expire user.
        /// Replies are records ended by \x03: 21-field bot rows then EndBotList, or CreateBot/DeleteBot True/False.
        /// </summary>
        private void OnArm(Conn c, string[] f)
        {
            string reply;
            if (c.User == null || f.Length < 2 || !users[c.User].Clients.Contains(f[1]))
            {
                reply = (f[0] == "GetBotList" ? "EndBotList" : f[0] + "\x02False") + "\x03";
            }
            else if (f[0] == "GetBotList")
            {
                reply = string.Concat(bots.Where(b => b[2] == f[1]).Select(b => string.Join("\x02", b) + "\x03")) + "EndBotList\x03";
            }
            else if (f[0] == "DeleteBot")
            {
                string[] bot = bots.FirstOrDefault(b => f.Length > 2 && b[0] == f[2] && b[2] == f[1] && b[4] != "Deleted");
                if (bot != null)
                {
                    bot[4] = "Deleted";
                    bot[15] = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                    bot[16] = c.User;
                }
                reply = "DeleteBot\x02" + (bot != null ? "True" : "False") + "\x03";
            }
            else
            {
                bool ok = f[0] == "CreateBot" && f.Length > 10 && stocks.ContainsKey(f[4]) && (f[5] == "B" || f[5] == "S") && f[6] != "";
                if (ok)
                {
                    bots.Add(new[] { (bots.Count + 1).ToString(CultureInfo.InvariantCulture), f[2], f[1], f[3], "Active", f[4], f[5], f[6], f[7], f[8], "", "", "", f[9], f[10], "", "",
                        DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture), "", "", "" });
                }
                reply = "CreateBot\x02" + (ok ? "True" : "False") + "\x03";
            }
            c.Send(5, Encoding.UTF8.GetBytes(reply));
        }
    }
}
