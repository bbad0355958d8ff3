using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TALRANIA.Net;
using TALRANIA.Net.Communication;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Xunit;

namespace TALRANIA.Tests
{
    // Issue 10: order entry through the forms as FormMain opens them (FormsCollectionManager),
    // with the trading socket on a loopback listener that reads the RT frames sent.
    public class OrderEntryTests
    {
        private static readonly TcpListener listener = Start();
        private static NetworkStream trade;
        private static readonly SecureClientSocket tradeSocket = Connect(true);
        private static readonly SecureClientSocket marketSocket = Connect(false);

        private static TcpListener Start()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            return server;
        }

        // The trading socket's stream is read by the tests; the market socket's is drained.
        private static SecureClientSocket Connect(bool isTrade)
        {
            SecureClientSocket socket = new SecureClientSocket(1, false, false);
            socket.AddSocket();
            socket.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            NetworkStream stream = listener.AcceptTcpClient().GetStream();
            if (isTrade)
                trade = stream;
            else
                new Thread(() => { try { while (stream.Read(new byte[4096], 0, 4096) > 0) { } } catch (IOException) { } }) { IsBackground = true }.Start();
            for (int i = 0; i < 50 && !socket.Connected; i++)
                Thread.Sleep(100);
            return socket;
        }

        private static byte[] ReadN(int count, int timeout)
        {
            trade.ReadTimeout = timeout;
            byte[] buffer = new byte[count];
            for (int offset = 0; offset < count; )
            {
                int read = trade.Read(buffer, offset, count - offset);
                if (read <= 0)
                    throw new IOException();
                offset += read;
            }
            return buffer;
        }

        // The next RT message of this packet type split at STX ("S21", sequence, type, fields...),
        // or null when none comes within the timeout. Other messages are skipped.
        private static string[] NextRt(EnumRemoteTradingFrame type, int timeout = 5000)
        {
            try
            {
                while (true)
                {
                    byte[] header = ReadN(5, timeout);
                    byte[] payload = ReadN((header[1] << 24) | (header[2] << 16) | (header[3] << 8) | header[4], timeout);
                    string[] parts = Encoding.UTF8.GetString(payload).TrimEnd('\x03').Split('\x02');
                    if (header[0] == 2 && parts[0] == "S21" && parts[2] == ((int)type).ToString())
                        return parts;
                }
            }
            catch (IOException)
            {
                return null;
            }
        }

        private static string RepoDir()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "007_TALRANIANetNonExecutableUpdate")))
                dir = dir.Parent;
            return dir.FullName;
        }

        private static void Row(DataTable table, params object[] pairs)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < pairs.Length; i += 2)
                row[(string)pairs[i]] = pairs[i + 1];
            table.Rows.Add(row);
        }

        // What the log-on leaves behind: one client, one stock of 100 shares a lot, a 25 tick up
        // to 5,000, one open buy order 7, PIN logged in; then the window manager FormMain uses.
        private static FormsCollectionManager Setup()
        {
            while (NextRt(EnumRemoteTradingFrame.OrderSave, 200) != null) { }
            // A copy, since controls save their layout back on leaving.
            Program.LayoutsPath = Path.Combine(Path.GetTempPath(), "orderentry-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Program.TempsPath = Program.LayoutsPath;
            Directory.CreateDirectory(Program.LayoutsPath);
            foreach (string gxl in Directory.GetFiles(Path.Combine(RepoDir(), "007_TALRANIANetNonExecutableUpdate", "Payload", "Layouts")))
                File.Copy(gxl, Program.LayoutsPath + Path.GetFileName(gxl));
            Program.AllComm = marketSocket;
            Program.AllCommTrd = tradeSocket;
            Program.DSetTALRANIA = new S21DSet();
            Program.DSetTALRANIA.InitHelper();
            Program.DSetTALRANIA.ClientSocket = tradeSocket;
            Program.DSetTALRANIA.LoginData = new RTLogOnData { UserId = "U1", TerminalId = "T1" };
            Program.RTradeComm = new RTCommunication();
            Program.RTradeComm.Initialize(tradeSocket);
            Program.RTradeComm.DataQueue = Program.DSetTALRANIA;
            Program.IqpInfoComm = new IqpCommunication();
            Program.IqpInfoComm.Initialize(marketSocket);
            Program.IqpInfoComm.DataQueue = Program.DSetTALRANIA;
            Program.AppFrmMain = new FormMain();
            Program.PINState = Program.ePINState.eStLogin;
            Program._CPorfolioLoaded = true;
            Program._boolConnectionLost = false;
            S21DSet ds = Program.DSetTALRANIA;
            Row(ds.Client, "ClientID", "C1", "ClientName", "One", "ClientCategory", "", "Nationality", "D", "OfficeID", "O", "SalesPersonID", "S", "DealerID", "D", "ControllerID", "C", "ComplianceID", "X1", "CashMargin", "0");
            Row(ds.Stock, "StockID", "BBCA", "Lot", 100, "Liquidity", "1");
            Row(ds.PriceFraksi, "PriceFrom", 0d, "PriceTo", 5000d, "Fraksi", 25d);
            Row(ds.Order, "OrderID", "7", "MarketOrderID", "0", "ClientID", "C1", "StockID", "BBCA", "BoardID", "RG", "MarketID", "BEJ", "BuySell", "B",
                "OrderPrice", "1000", "OrderLot", "2", "OrderVolume", 200d, "DoneVolume", 0d, "Amount", 200000d, "OrderStatus", "O", "OrderExpire", "1",
                "EntryBy", "U1", "Nationality", "D", "StockBalance", "0", "Selected", true);
            ds.AcceptChanges();
            Form mdi = new Form { IsMdiContainer = true };
            mdi.Show();
            return new FormsCollectionManager("workspace0", null, mdi);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        // Types the order into a new-order control and presses its button.
        private static void Enter(OrderSellMini order, string price, string lot)
        {
            order.cboclientIDS.Text = "C1";
            order.StockId = "BBCA";
            order.Price = price;
            Find<TextBox>(order, "txtLot").Text = lot;
            order.BtnAddOrderRGSellClick(null, EventArgs.Empty);
        }

        [Fact]
        public void BuyThroughForm009SendsOneOrderSaveWithSideB()
        {
            Form form = Setup().DisplayForm(9);
            Enter(Find<OrderBuy>(form, "orderBuy1"), "1025", "3");
            string[] f = NextRt(EnumRemoteTradingFrame.OrderSave);
            Assert.Equal(new[] { "B", "BBCA", "1,025", "3", "C1" }, new[] { f[3 + 6], f[3 + 10], f[3 + 21], f[3 + 22], f[3 + 16] });
            Assert.Null(NextRt(EnumRemoteTradingFrame.OrderSave, 300));
            Assert.False(form.Visible);
        }

        [Fact]
        public void SellThroughForm008SellTabSendsSideS()
        {
            Form form = Setup().DisplayForm(8);
            Find<TabControl>(form, "tabctrl").SelectedIndex = 1;
            Enter(Find<OrderSellMini>(form, "orderSellMini1"), "1000", "2");
            string[] f = NextRt(EnumRemoteTradingFrame.OrderSave);
            Assert.Equal(new[] { "S", "BBCA", "1,000", "2" }, new[] { f[3 + 6], f[3 + 10], f[3 + 21], f[3 + 22] });
        }

        [Fact]
        public void EmptyPriceOrZeroLotSendsNothingAndSaysWhy()
        {
            Form form = Setup().DisplayForm(9);
            OrderBuy order = Find<OrderBuy>(form, "orderBuy1");
            Enter(order, "", "3");
            Assert.Contains("Price", Find<Label>(order, "lblStatus").Text);
            Enter(order, "1000", "0");
            Assert.Contains("Lot", Find<Label>(order, "lblStatus").Text);
            Assert.Null(NextRt(EnumRemoteTradingFrame.OrderSave, 500));
        }

        [Fact]
        public void PriceOffThePriceFractionIsRefused()
        {
            Form form = Setup().DisplayForm(9);
            OrderBuy order = Find<OrderBuy>(form, "orderBuy1");
            Enter(order, "1010", "1");
            Assert.Contains("price fraction", Find<Label>(order, "lblStatus").Text);
            Assert.Null(NextRt(EnumRemoteTradingFrame.OrderSave, 500));
        }

        [Fact]
        public void AmendThroughForm011SendsTheNewPriceOfTheChosenOrder()
        {
            Program.OrderId = "7";
            Form form = Setup().DisplayForm(11);
            OrderAmmendBuy amend = Find<OrderAmmendBuy>(form, "orderAmmend1");
            amend.txtPriceNewAB.Text = "1050";
            amend.BtnAmmendBClick(null, EventArgs.Empty);
            string[] f = NextRt(EnumRemoteTradingFrame.OrderSave);
            Assert.Equal(new[] { "7", "B", "1,050", "7" }, new[] { f[3 + 0], f[3 + 6], f[3 + 21], f[3 + 51] });
        }

        [Fact]
        public void WithdrawThroughForm008WithdrawTabSendsTheSelectedOrder()
        {
            Form form = Setup().DisplayForm(8);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.OrderNoMask, "7");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.WindowNames, "WITHDRAW");
            Find<OrderWithdrawMini>(form, "orderWithdrawMini1").btnWithdraw_Click(null, EventArgs.Empty);
            string[] f = NextRt(EnumRemoteTradingFrame.OrderWithdraw);
            Assert.Equal(new[] { "7", "O", "U1" }, new[] { f[3], f[4], f[5] });
            Assert.Equal("w", Program.DSetTALRANIA.Order[0].OrderStatus);
        }

        [Fact]
        public void Form020SendsOnlyTheTickedHeldOrders()
        {
            FormsCollectionManager forms = Setup();
            S21DSet.OrderDataTable orders = Program.DSetTALRANIA.Order;
            Row(orders, "OrderID", "8", "ClientID", "C1", "StockID", "BBCA", "BuySell", "S", "OrderStatus", "o", "Selected", false);
            Row(orders, "OrderID", "9", "ClientID", "C1", "StockID", "BBCA", "BuySell", "B", "OrderStatus", "o", "Selected", true);
            orders.AcceptChanges();
            Form form = forms.DisplayForm(20);
            Find<OrderSend>(form, "orderSend1").BtnSendClick(null, EventArgs.Empty);
            string[] f = NextRt(EnumRemoteTradingFrame.SendOrder);
            Assert.Equal(new[] { "9", "o" }, new[] { f[3], f[4] });
            Assert.Null(NextRt(EnumRemoteTradingFrame.SendOrder, 300));
        }
    }
}
