// Stand-in for the servers the client talks to, which can't be had: the trading server (RT, MI and
// ARM smart-order channels on the trading connection, port 5443), the market-data server (IQP on the
// market connection, port 444) and the intraday web server with the watchlist service (HTTP, port
// 7777). It works from the plain files in data/ and binds to 127.0.0.1 only.
// Usage: TradingServer.exe [tradingPort] [marketPort] [httpPort] [dataDir]; port 0 takes a free one.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace TradingServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int[] ports = { 5443, 444, 7777 };
            for (int i = 0; i < 3 && i < args.Length; i++)
            {
                ports[i] = int.Parse(args[i], CultureInfo.InvariantCulture);
            }
            string dir = args.Length > 3 ? args[3] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            Server server = new Server(dir);
            server.Start(ports[0], ports[1], ports[2]);
            Console.WriteLine("TradingServer on 127.0.0.1: trading {0}, market {1}, http {2}", server.TradingPort, server.MarketPort, server.HttpPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
