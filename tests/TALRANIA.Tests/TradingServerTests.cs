using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using TALRANIA.Net.Common;
using TALRANIA.Net.Communication;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using TradingServer;
using Xunit;

namespace TALRANIA.Tests
{
    // The stand-in servers in stubs/TradingServer, driven through 006's communication classes over
    // 008's SecureClientSocket on loopback ephemeral ports.
    public class TradingServerTests : IDisposable
    {
        private class Queue : IS21NetQueueData
        {
            public readonly List<IFramingData> Items = new List<IFramingData>();
            public void PushCommand(IFramingData data) { lock (Items) Items.Add(data); }
            public void SetMarketSession(string session) { }
            public void PushQueueQuote(IFramingData data) { PushCommand(data); }
            public void PushQueueTrade(IFramingData data) { PushCommand(data); }
            public void PushQueueOrder(IFramingData data) { PushCommand(data); }
            public void PushQueueTop20(IFramingData data) { PushCommand(data); }
            public void PushQueueBestQuoteOrderBook(IFramingData data) { PushCommand(data); }
            public void ProcessQueueQuote() { }
            public void ProcessQueueTrade() { }
            public void ProcessQueueOrder() { }
            public void ProcessQueueTop20() { }
            public void ProcessQueueBestQuoteOrderBook() { }
        }

        private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        private readonly Server server = new Server(DataDir);
        private readonly Queue queue = new Queue();
        private readonly SecureClientSocket trading = new SecureClientSocket(7, false, false), market = new SecureClientSocket(7, false, false);
        private readonly RTCommunication rt = new RTCommunication();
        private readonly MICommunication mi = new MICommunication();
        private readonly IqpCommunication iqp = new IqpCommunication();
        private readonly RemoteTradingFraming framer = new RemoteTradingFraming();

        public TradingServerTests()
        {
            server.Start(0, 0, 0);
            trading.Connect("127.0.0.1", server.TradingPort);
            market.Connect("127.0.0.1", server.MarketPort);
            Assert.True(SpinWait.SpinUntil(() => trading.Connected && market.Connected, 5000));
            rt.Initialize(trading);
            rt.DataQueue = queue;
            mi.Initialize(trading);
            mi.DataQueue = queue;
            iqp.Initialize(market);
            iqp.DataQueue = queue;
        }

        public void Dispose()
        {
            trading.Dispose();
            market.Dispose();
            server.Dispose();
        }

        private List<T> All<T>(Func<T, bool> match) where T : class
        {
            lock (queue.Items)
            {
                return queue.Items.OfType<T>().Where(match).ToList();
            }
        }

        private T Wait<T>(Func<T, bool> match) where T : class
        {
            Assert.True(SpinWait.SpinUntil(() => All(match).Count > 0, 5000), "no " + typeof(T).Name + " arrived");
            return All(match)[0];
        }

        private RTData WaitRt(EnumRemoteTradingFrame type, Func<RTData, bool> match = null)
        {
            return Wait<RTData>(d => d.PacketType == ((int)type).ToString() && (match == null || match(d)));
        }

        private void LogOn(string user, string password)
        {
            trading.SendDataRT(framer.CreateFrame(new RTLogOnData { UserId = user, Password = password, TerminalId = "T1", TradingChannel = "1", Version = "1", AppCode = "" }, 0));
        }

        private string Order(string client, string side, string price, string lot, bool send = true)
        {
            string clientOrderId = Guid.NewGuid().ToString("N");
            trading.SendDataRT(framer.CreateFrame(new RTOrderSaveDataRequest
            {
                OrderId = "0", ClientOrderId = clientOrderId, ClientId = client, StockId = "BBCA", BoardId = "RG", BuySell = side, OrderType = "LO",
                OrderPrice = price, OrderLot = lot, InvestorType = "D", PrevOrderId = "0", SaveStatus = "O", UserId = "DEMO"
            }, 0));
            string id = new RTOrderSaveData(WaitRt(EnumRemoteTradingFrame.OrderSave, d => d.Fields[1] == clientOrderId)).OrderId;
            if (send)
            {
                trading.SendDataRT(framer.CreateFrame(new RTSendOrderData { OrderId = id, Status = "o" }, 0));
                WaitRt(EnumRemoteTradingFrame.SendOrder, d => d.Fields[0] == id);
            }
            return id;
        }

        [Fact]
        public void LogOnChecksThePassword()
        {
            LogOn("demo", "wrong");
            Assert.Equal("Invalid password", new RTLogOnDeniedData(WaitRt(EnumRemoteTradingFrame.LogOnDenied)).Reason);
            LogOn("demo", "demo123");
            Assert.Equal("DEMO", new RTLogOnAcceptedData(WaitRt(EnumRemoteTradingFrame.LogOn)).UserId);
        }

        [Fact]
        public void AllStockAnswersTheDataFileRows()
        {
            LogOn("DEMO", "demo123");
            rt.RequestAllStock(0);
            string[] expected = File.ReadAllLines(Path.Combine(DataDir, "stocks.txt")).Skip(1).Where(l => l != "").Select(l => l.Split('|')[0]).ToArray();
            Assert.True(SpinWait.SpinUntil(() => All<RTData>(d => d.PacketType == "34").Count == expected.Length, 5000));
            Assert.Equal(expected, All<RTData>(d => d.PacketType == "34").Select(d => new RTAllStockData(d).StockId));
        }

        [Fact]
        public void CrossingOrdersTradeAtTheRestingPrice()
        {
            LogOn("DEMO", "demo123");
            WaitRt(EnumRemoteTradingFrame.LogOn);
            trading.SendDataMI(new MIFraming().CreateFrame(new MIDataLogOn { UserId = "DEMO", TerminalId = "T1" }, 0));
            iqp.ClearInterestingOnQuote();
            iqp.InterestingOnLiveTrade();
            iqp.RequestQuoteDataStockStatic(new[] { "BBCA" });
            Wait<QuoteFrameData>(q => q.Code == "BBCA");
            Order("C001", "S", "9,025", "3");
            Order("C002", "B", "9,050", "2");
            TradeFrameData trade = Wait<TradeFrameData>(t => t.Code == "BBCA");
            Assert.Equal("9025", trade.TradeData.Price);
            Assert.Equal("200", trade.TradeData.Volume);
            mi.RequestAllRTTradeData("DEMO");
            Assert.True(SpinWait.SpinUntil(() => All<MIData>(d => d.PacketType == "11").Count == 2, 5000));
            var sides = All<MIData>(d => d.PacketType == "11").Select(d => new MIDataAllRTTrade(d)).ToList();
            Assert.Equal(new[] { "B:C002:9025:200", "S:C001:9025:200" }, sides.Select(s => s.BuySell + ":" + s.ClientID + ":" + s.TradePrice + ":" + s.TradeVolume).OrderBy(s => s));
            iqp.DeinterestingOnLiveTrade();
        }

        [Fact]
        public void WithdrawnOrderIsReportedWithdrawn()
        {
            LogOn("DEMO", "demo123");
            string id = Order("C002", "B", "8,900", "5");
            trading.SendDataRT(framer.CreateFrame(new RTOrderWithdrawData { OrderId = id, Status = "O", UserId = "DEMO", TerminalId = "T1" }, 0));
            WaitRt(EnumRemoteTradingFrame.OrderChanged, d => new RTOrderChangedData(d).OrderId == id && new RTOrderChangedData(d).OrderStatus == "W");
            rt.RequestAllOrder("DEMO", 3);
            Assert.Equal("W", new RTAllOrderData(WaitRt(EnumRemoteTradingFrame.AllOrder, d => d.Fields[0] == id)).OrderStatus);
        }

        [Fact]
        public void OrdersBeyondTheHoldingOrOffTheFractionAreRejected()
        {
            LogOn("DEMO", "demo123");
            string tooMany = Order("C001", "S", "9,000", "501", false);
            string offFraction = Order("C001", "S", "9,010", "1", false);
            Assert.Equal("Not enough stock", new RTOrderChangedData(WaitRt(EnumRemoteTradingFrame.OrderChanged, d => d.Fields[1] == tooMany)).Note);
            Assert.Equal("Price is not on the price fraction", new RTOrderChangedData(WaitRt(EnumRemoteTradingFrame.OrderChanged, d => d.Fields[1] == offFraction)).Note);
        }

        [Fact]
        public void GetOHLCDailyReturnsTheHistoryBars()
        {
            string json = new WebClient().UploadString("http://127.0.0.1:" + server.HttpPort + "/GetOHLCDaily", @"{""stockid"": ""TLKM"",""From"": ""2026-12-08"",""To"": ""2026-12-10"",""version"": ""0""}");
            var expected = File.ReadAllLines(Path.Combine(DataDir, "ohlc.txt")).Select(l => l.Split('|')).Where(f => f[1] == "TLKM" && string.CompareOrdinal(f[0], "2026-12-08") >= 0 && string.CompareOrdinal(f[0], "2026-12-10") <= 0);
            Assert.Equal(expected.Select(f => f[0] + "T00:00:00 " + f[5]), Regex.Matches(json, @"""Stamp"":""([^""]+)"".*?""Close"":([\d.]+)").Cast<Match>().Select(m => m.Groups[1].Value + " " + m.Groups[2].Value));
        }
    }
}
