using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;
using TALRANIA.Net;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.ProtocolFraming.RemoteTrading;
using Xunit;
using static TALRANIA.Tests.TestProgram;

namespace TALRANIA.Tests
{
    // Order entry through the forms as FormMain opens them (FormsCollectionManager),
    // with the trading socket on a loopback listener that reads the RT frames sent.
    public class OrderEntryTests
    {
        // The next RT message of this packet type split at STX ("S21", sequence, type, fields...),
        // or null when none comes within the timeout. Other messages are skipped.
        private static string[] NextRt(EnumRemoteTradingFrame type, int timeout = 5000)
        {
            Trade.ReadTimeout = timeout;
            try
            {
                while (true)
                {
                    byte channel;
                    string[] parts = Encoding.UTF8.GetString(Next(Trade, out channel)).TrimEnd('\x03').Split('\x02');
                    if (channel == 2 && parts[0] == "S21" && parts[2] == ((int)type).ToString())
                        return parts;
                }
            }
            catch (IOException)
            {
                return null;
            }
        }

        private static void Row(DataTable table, params object[] pairs)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < pairs.Length; i += 2)
                row[(string)pairs[i]] = pairs[i + 1];
            table.Rows.Add(row);
        }

        // What the log-on leaves behind: one client, one stock of 100 shares a lot, a 25 tick up
        // to 5,000, one open buy order 7, PIN logged in; then the window manager of FormMain.
        private static void OnForms(Action<FormsCollectionManager> body)
        {
            OnUiThread(() =>
            {
                Drain(Market);
                Program.PINState = Program.ePINState.eStLogin;
                S21DSet ds = Program.DSetTALRANIA;
                Row(ds.Client, "ClientID", "C1", "ClientName", "One", "ClientCategory", "", "Nationality", "D", "OfficeID", "O", "SalesPersonID", "S", "DealerID", "D", "ControllerID", "C", "ComplianceID", "X1", "CashMargin", "0");
                Row(ds.Stock, "StockID", "BBCA", "Lot", 100, "Liquidity", "1");
                Row(ds.PriceFraksi, "PriceFrom", 0d, "PriceTo", 5000d, "Fraksi", 25d);
                OpenBuy("7");
                ds.AcceptChanges();
                FormMain main = Main();
                Program._CPorfolioLoaded = true;
                body(main.FormCollectionManager);
            });
        }

        private static void OpenBuy(string id)
        {
            Row(Program.DSetTALRANIA.Order, "OrderID", id, "MarketOrderID", "0", "ClientID", "C1", "StockID", "BBCA", "BoardID", "RG", "MarketID", "BEJ", "BuySell", "B",
                "OrderPrice", "1000", "OrderLot", "2", "OrderVolume", 200d, "DoneLot", "0", "DoneVolume", 0d, "Amount", 200000d, "OrderStatus", "O", "OrderExpire", "1",
                "EntryBy", "U1", "Nationality", "D", "StockBalance", "0", "Selected", true);
        }

        private static void Leave(Control control)
        {
            typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        // What open gives, opened as a user of status 4, who handles only orders of their own.
        private static T AsStatusUser4<T>(Func<T> open)
        {
            Program.StatusUser = 4;
            try
            {
                return open();
            }
            finally
            {
                Program.StatusUser = 0;
            }
        }

        private static void AcceptPin()
        {
            Send(Trade, 2, new RemoteTradingFraming().CreateFrame(new RTLogOnPinAccepted { UserId = "U1", Reason = "", DataCreatedTime = "" }, 0));
            Assert.True(Until(() => Program.PINState == Program.ePINState.eStLogin));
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
            OnForms(forms =>
            {
                // Buy pressed while the buy window is open gives a new one.
                forms.DisplayForm(9);
                Form form = forms.DisplayForm(9);
                Enter(Find<OrderBuy>(form, "orderBuy1"), "1025", "3");
                string[] f = NextRt(EnumRemoteTradingFrame.OrderSave);
                Assert.Equal(new[] { "B", "BBCA", "1,025", "3", "C1" }, new[] { f[3 + 6], f[3 + 10], f[3 + 21], f[3 + 22], f[3 + 16] });
                Assert.Null(NextRt(EnumRemoteTradingFrame.OrderSave, 300));
                Assert.False(form.Visible);
            });
        }

        // Without the PIN log-in a send asks for the PIN typed; the server's yes logs the PIN in
        // and sends the order, once.
        [Fact]
        public void BuyBeforeThePinLogInSendsThePinThenTheOrder()
        {
            OnForms(forms =>
            {
                Program.PINState = Program.ePINState.eStLogoff;
                Form form = forms.DisplayForm(9);
                Find<TextBox>(form, "txtPIN").Text = "123456";
                Enter(Find<OrderBuy>(form, "orderBuy1"), "1025", "3");
                Assert.Equal("123456", NextRt(EnumRemoteTradingFrame.LogOnPin)[3 + 1]);
                AcceptPin();
                Assert.Equal("B", NextRt(EnumRemoteTradingFrame.OrderSave)[3 + 6]);
                Assert.Null(NextRt(EnumRemoteTradingFrame.LogOnPin, 300));
            });
        }

        [Fact]
        public void SellThroughForm008SellTabSendsSideS()
        {
            OnForms(forms =>
            {
                Form form = forms.DisplayForm(8);
                Find<TabControl>(form, "tabctrl").SelectedIndex = 1;
                Enter(Find<OrderSellMini>(form, "orderSellMini1"), "1000", "2");
                string[] f = NextRt(EnumRemoteTradingFrame.OrderSave);
                Assert.Equal(new[] { "S", "BBCA", "1,000", "2" }, new[] { f[3 + 6], f[3 + 10], f[3 + 21], f[3 + 22] });
            });
        }

        // An empty price, no lots, a price off the price fraction or more lots than
        // Program.MaxLotPerOrder (50,000 unless the server says otherwise).
        [Theory]
        [InlineData("", "3", "Price")]
        [InlineData("1000", "0", "Lot")]
        [InlineData("1010", "1", "price fraction")]
        [InlineData("1000", "50001", "maximum of 50,000 lots")]
        public void AnOrderTheChecksRefuseSendsNothingAndSaysWhy(string price, string lot, string why)
        {
            OnForms(forms =>
            {
                OrderBuy order = Find<OrderBuy>(forms.DisplayForm(9), "orderBuy1");
                Enter(order, price, lot);
                Assert.Contains(why, Find<Label>(order, "lblStatus").Text);
                Assert.Null(NextRt(EnumRemoteTradingFrame.OrderSave, 500));
            });
        }

        // C9: a client not in the client table. A user of status 4 amends no order that U10 entered.
        [Theory]
        [InlineData("C1", "U1")]
        [InlineData("C9", "U1")]
        [InlineData("C1", "U10")]
        public void AmendThroughForm011SendsTheNewPriceOfTheChosenOrder(string client, string entryBy)
        {
            OnForms(forms =>
            {
                Program.DSetTALRANIA.Order[0].ClientID = client;
                Program.DSetTALRANIA.Order[0].EntryBy = entryBy;
                Program.OrderId = "7";
                OrderAmmendBuy amend = AsStatusUser4(() => Find<OrderAmmendBuy>(forms.DisplayForm(11), "orderAmmend1"));
                amend.txtPriceNewAB.Text = "1050";
                amend.BtnAmmendBClick(null, EventArgs.Empty);
                string[] f = NextRt(EnumRemoteTradingFrame.OrderSave, 1000);
                if (entryBy == "U10")
                    Assert.Null(f);
                else
                    Assert.Equal(new[] { "7", "B", "1,050", "7" }, new[] { f[3 + 0], f[3 + 6], f[3 + 21], f[3 + 51] });
            });
        }

        [Fact]
        public void WithdrawThroughForm008WithdrawTabSendsTheSelectedOrder()
        {
            OnForms(forms =>
            {
                Form form = forms.DisplayForm(8);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.OrderNoMask, "7");
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.WindowNames, "WITHDRAW");
                Find<OrderWithdrawMini>(form, "orderWithdrawMini1").btnWithdraw_Click(null, EventArgs.Empty);
                string[] f = NextRt(EnumRemoteTradingFrame.OrderWithdraw);
                Assert.Equal(new[] { "7", "O", "U1" }, new[] { f[3], f[4], f[5] });
                Assert.Equal("w", Program.DSetTALRANIA.Order[0].OrderStatus);
            });
        }

        [Fact]
        public void Form020SendsOnlyTheTickedHeldOrders()
        {
            OnForms(forms =>
            {
                S21DSet.OrderDataTable orders = Program.DSetTALRANIA.Order;
                Row(orders, "OrderID", "8", "ClientID", "C1", "StockID", "BBCA", "BuySell", "S", "OrderStatus", "o", "Selected", false);
                Row(orders, "OrderID", "9", "ClientID", "C1", "StockID", "BBCA", "BuySell", "B", "OrderStatus", "o", "Selected", true);
                orders.AcceptChanges();
                OrderSend send = Find<OrderSend>(forms.DisplayForm(20), "orderSend1");
                send.BtnSendClick(null, EventArgs.Empty);
                string[] f = NextRt(EnumRemoteTradingFrame.SendOrder);
                Assert.Equal(new[] { "9", "o" }, new[] { f[3], f[4] });
                Assert.Null(NextRt(EnumRemoteTradingFrame.SendOrder, 300));

                // Without the PIN log-in the send waits for the PIN answer, also after the focus left.
                Program.PINState = Program.ePINState.eStLogoff;
                send = Find<OrderSend>(forms.DisplayForm(20), "orderSend1");
                Find<TextBox>(send, "txtPIN").Text = "123456";
                send.BtnSendClick(null, EventArgs.Empty);
                Assert.NotNull(NextRt(EnumRemoteTradingFrame.LogOnPin));
                Leave(send);
                AcceptPin();
                Assert.Equal("9", NextRt(EnumRemoteTradingFrame.SendOrder)?[3]);
            });
        }

        // Form069 against the server stand-in: the withdrawal goes to the client's bank account,
        // is listed as entered and its amount is taken off the cash shown.
        [Fact]
        public void WithdrawCashIsListedAndTakenOffTheCash()
        {
            OnUiThread(() =>
            {
                using (StandIn())
                {
                    Program.RTradeComm.RequestAllClient("DEMO");
                    Assert.True(Until(() => Program.DSetTALRANIA.Client.Count == 2));
                    Program._CPorfolioLoaded = true;
                    Form form = Main().FormCollectionManager.DisplayForm(69);
                    TextBox cash = Find<TextBox>(form, "txtNetCash");
                    Assert.True(Until(() => Find<Label>(form, "lblWithdrawBank").Text == "1110500001" && cash.Text == 500000000.ToString("N0")), cash.Text);

                    Find<TextBox>(form, "txtWithdrawAmount").Text = "100000000";
                    Find<Button>(form, "btnWithdrawCash").PerformClick();
                    Assert.True(Until(() => Program.DSetTALRANIA.Order.Select("BuySell = '8' AND OrderStatus = 'E'").Length == 1));
                    Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                    GridEX list = Field<GridEX>(form, "grdxOrderListWithdraw");
                    Assert.Equal(1, list.RowCount);
                    Assert.Equal(100000000.ToString("N0"), list.GetRow(0).Cells["OrderLot"].Text);
                    Find<TabControl>(form, "tabControl1").SelectedIndex = 0;
                    Assert.True(Until(() => cash.Text == 400000000.ToString("N0")), cash.Text);
                }
            });
        }

        // Withdraw on the list tab with no withdrawals listed closes Form069 only.
        [Fact]
        public void WithdrawWithNoWithdrawalsListedClosesForm069Only()
        {
            OnForms(forms =>
            {
                Form form = forms.DisplayForm(69);
                Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Find<Button>(form, "btnWithdraw").PerformClick();
                Application.DoEvents();
                Assert.True(form.IsDisposed);
                Assert.False(Program.AppFrmMain.IsDisposed);
            });
        }

        // A user of status 4 withdraws only orders of their own: U10's order 9 is left out. The
        // withdrawal waits for the PIN answer, also after the focus left.
        [Fact]
        public void Form021WithdrawsEveryTickedOrder()
        {
            OnForms(forms =>
            {
                Row(Program.DSetTALRANIA.Order, "OrderID", "8", "ClientID", "C1", "StockID", "BBCA", "BuySell", "S", "OrderStatus", "O", "EntryBy", "U1", "Selected", true);
                Row(Program.DSetTALRANIA.Order, "OrderID", "9", "ClientID", "C1", "StockID", "BBCA", "BuySell", "S", "OrderStatus", "O", "EntryBy", "U10", "Selected", true);
                Program.DSetTALRANIA.Order.AcceptChanges();
                OrderWithdraw withdraw = AsStatusUser4(() => Find<OrderWithdraw>(forms.DisplayForm(21), "orderWithdraw1"));
                // Unticking all and ticking all again keeps both in the list.
                CheckBox all = Find<CheckBox>(withdraw, "chkAll");
                all.Checked = true;
                all.Checked = false;
                all.Checked = true;
                Program.PINState = Program.ePINState.eStLogoff;
                Find<TextBox>(withdraw, "txtPIN").Text = "123456";
                withdraw.BtnWithdrawClick(null, EventArgs.Empty);
                Assert.NotNull(NextRt(EnumRemoteTradingFrame.LogOnPin));
                Leave(withdraw);
                AcceptPin();
                string[] sent = Enumerable.Range(0, 3).Select(i => NextRt(EnumRemoteTradingFrame.OrderWithdraw, 500)?[3]).ToArray();
                Assert.Equal(new[] { null, "7", "8" }, sent.OrderBy(id => id));
            });
        }

        // Amend Hit from the order list's menu, on order 7 as the server lists it (investor type
        // F), goes out at the offer two ticks up, also for a client not in the client table (C9);
        // at the order's own price (offer 950) it is refused, nothing changed; a user of status 4
        // amends no order that U10 entered.
        [Theory]
        [InlineData("C1", 1000d, "1,050", "U1")]
        [InlineData("C9", 1000d, "1,050", "U1")]
        [InlineData("C1", 950d, null, "U1")]
        [InlineData("C1", 1000d, null, "U10")]
        public void AmendHitFromTheOrderListSendsTheOrderAtTheOfferTwoTicksUp(string client, double offer, string price, string entryBy)
        {
            OnForms(forms =>
            {
                Send(Trade, 2, new RemoteTradingFraming().CreateFrame(new RTAllOrderData { OrderId = "7", MarketOrderId = "0", ClientId = client, StockId = "BBCA", BoardID = "RG", MarketId = "BEJ",
                    BuySell = "B", OrderPrice = "1,000", OrderLot = "2", OrderVolume = "200", DoneLot = "0", DoneVolume = "0", Amount = "200000", OrderStatus = "O", OrderExpire = "1",
                    EntryBy = entryBy, InvestorType = "F", StockBalance = "0", RecordCount = "1" }, 0));
                Assert.True(Until(() => Program.DSetTALRANIA.Order[0].OrderPrice == "1,000"));
                Row(Program.DSetTALRANIA.Quote, "Code", "BBCA", "OfferPrice", offer);
                GridEX grid = Find<GridEXAdv>(forms.DisplayForm(200), "grdxOrder").GridEXObject;
                grid.MoveTo(0);
                AsStatusUser4(() =>
                {
                    grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Amend Hit").PerformClick();
                    Application.DoEvents();
                    return 0;
                });
                Find<OrderAmmendBuyBang>(Application.OpenForms.OfType<Form007>().Single(), "orderAmmendBuyBang1").BtnAmmendBClick(null, EventArgs.Empty);
                string[] f = NextRt(EnumRemoteTradingFrame.OrderSave, price == null ? 500 : 5000);
                if (price == null)
                    Assert.Null(f);
                else
                    Assert.Equal(new[] { "7", "B", "BBCA", client, "F", price, "2" }, new[] { f[3 + 0], f[3 + 6], f[3 + 10], f[3 + 16], f[3 + 17], f[3 + 21], f[3 + 22] });
            });
        }

        private static void Trade204(string tradeId, string orderId, string side, string amount)
        {
            Send(Trade, 3, new MIFraming().CreateFrame(new MIDataAllRTTrade { MarketTradeId = tradeId, OrderID = orderId, StockId = "BBCA", BuySell = side,
                TradePrice = "1000", TradeLot = "1", TradeVolume = "100", Amount = amount, RecordCount = "3" }, 0));
        }

        // A trade between two of the user's clients comes once for each side; the net is taken
        // as each row arrives.
        [Fact]
        public void Form204ShowsBothSidesOfATradeAndTheNet()
        {
            OnForms(forms =>
            {
                Form form = forms.DisplayForm(204);
                Trade204("1", "7", "B", "2700000");
                Trade204("1", "8", "S", "2700000");
                Trade204("2", "7", "B", "1000000");
                Assert.True(Until(() => { Program.DSetTALRANIA.ProcessCommandMI(); return Program.DSetTALRANIA.RT_Trade.Count == 3; }));
                Assert.Equal(3, Find<GridEXAdv>(form, "grdxRTTrade").GridEXObject.RowCount);
                Assert.Equal("Net Buy 1,000,000", Find<Label>(form, "lblVolume").Text + " " + Find<Label>(form, "txtVolume").Text);
            });
        }

        // The reports as FormMain's Print Order List and the Trade List's Print write them: an
        // order just entered, and both sides of a trade listed after one without an order ID;
        // with two clients, each client's table is closed and lists that client's side alone.
        [Fact]
        public void ReportsListAnOrderJustEnteredAndBothSidesOfATrade()
        {
            OnForms(forms =>
            {
                Row(Program.DSetTALRANIA.Client, "ClientID", "C2", "ClientName", "Two", "SalesPersonID", "S");
                Enter(Find<OrderBuy>(forms.DisplayForm(9), "orderBuy1"), "1025", "3");
                Field<ToolStripMenuItem>(Program.AppFrmMain, "mnuItem_PrintOrderList").PerformClick();
                Assert.Contains("1,025</td>", File.ReadAllText(Program.LayoutsPath + "allorder.html"));
                Assert.EndsWith("</HTML>", File.ReadAllText(Program.LayoutsPath + "allorder.html").Trim());
                Row(Program.DSetTALRANIA.Order, "OrderID", "8", "ClientID", "C2", "StockID", "BBCA", "BuySell", "S");
                Form form = forms.DisplayForm(204);
                Trade204("0", "", "B", "1000000");
                Trade204("1", "7", "B", "2700000");
                Trade204("1", "8", "S", "2700000");
                Assert.True(Until(() => { Program.DSetTALRANIA.ProcessCommandMI(); return Program.DSetTALRANIA.RT_Trade.Count == 3; }));
                Find<Button>(form, "btnPrint").PerformClick();
                string trades = File.ReadAllText(Program.LayoutsPath + "alltrade.html");
                string[] clients = trades.Split(new[] { "Client : " }, StringSplitOptions.None);
                Assert.Equal(new[] { true, false }, new[] { clients[1].Contains("Total Done BUY"), clients[1].Contains("Total Done SELL") });
                Assert.Equal(new[] { false, true }, new[] { clients[2].Contains("Total Done BUY"), clients[2].Contains("Total Done SELL") });
                foreach (string report in new[] { File.ReadAllText(Program.LayoutsPath + "allorder.html"), trades })
                    Assert.Equal(report.Split(new[] { "<table" }, StringSplitOptions.None).Length, report.Split(new[] { "</table>" }, StringSplitOptions.None).Length);
            });
        }

        [Fact]
        public void ToolbarAmendAmendsTheOrderChosenInTheOrderListInFront()
        {
            OnForms(forms =>
            {
                ToolStripButton amend = Field<ToolStripButton>(Program.AppFrmMain, "tsButton_Amend");
                // Right after the log-on no window was active yet: the order list opens to choose from.
                amend.PerformClick();
                Form orders = forms.DisplayForm(200);
                forms.DisplayForm(704);
                // The toolbar's Orders brings the list back to the front.
                Assert.Same(orders, forms.DisplayForm(200));
                Find<GridEXAdv>(orders, "grdxOrder").GridEXObject.Row = 0;
                amend.PerformClick();
                Assert.Equal("7", Program.OrderId);
                Assert.Single(Program.AppFrmMain.MdiChildren, f => f is Form011);
            });
        }

        // An order that U10 entered is not U1's: the toolbar's Withdraw and Amend open nothing for it.
        [Fact]
        public void ToolbarWithdrawAndAmendRefuseAnOrderAnotherUserEntered()
        {
            OnForms(forms =>
            {
                Program.DSetTALRANIA.Order[0].EntryBy = "U10";
                Form orders = forms.DisplayForm(200);
                Find<GridEXAdv>(orders, "grdxOrder").GridEXObject.Row = 0;
                Field<ToolStripButton>(Program.AppFrmMain, "tsButton_Withdraw").PerformClick();
                Field<ToolStripButton>(Program.AppFrmMain, "tsButton_Amend").PerformClick();
                Application.DoEvents();
                Assert.DoesNotContain(Program.AppFrmMain.MdiChildren, f => f is Form021 || f is Form011);
            });
        }

        // Order IDs are text: with fifteen orders, order 14 is found as the list's choice.
        [Fact]
        public void ToolbarAmendFindsTheChosenOrderAmongTenOrMore()
        {
            OnForms(forms =>
            {
                for (int id = 8; id <= 15; id++)
                    OpenBuy(id.ToString());
                GridEX grid = Find<GridEXAdv>(forms.DisplayForm(200), "grdxOrder").GridEXObject;
                grid.Row = Enumerable.Range(0, grid.RowCount).First(i => grid.GetRow(i).Cells["OrderID"].Text == "14");
                Field<ToolStripButton>(Program.AppFrmMain, "tsButton_Amend").PerformClick();
                Assert.Equal("14", Program.OrderId);
                Assert.Single(Program.AppFrmMain.MdiChildren, f => f is Form011);
            });
        }

        // The order list was the last window and is closed: the toolbar opens a new one, as after the log-on.
        [Fact]
        public void ToolbarAmendAfterTheLastWindowClosedOpensTheOrderList()
        {
            OnForms(forms =>
            {
                Form orders = forms.DisplayForm(200);
                orders.Close();
                Application.DoEvents();
                Field<ToolStripButton>(Program.AppFrmMain, "tsButton_Amend").PerformClick();
                Assert.Single(Program.AppFrmMain.MdiChildren, f => f is Form200 && f != orders);
            });
        }
    }
}
