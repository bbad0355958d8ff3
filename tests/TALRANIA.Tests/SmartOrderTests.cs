/*
 * Drives the smart-order windows of the main form against a background thread on each loopback
 * stream. The thread plays the server on channel 5, records each request and answers CreateBot,
 * DeleteBot and GetBotList from an in-memory bot list. Tests open windows through menu items, fill
 * controls found by name and call click handlers directly. They then poll the recorded requests or
 * a grid until the expected state shows. The request and bot lists are shared by the serving
 * threads and the UI thread, so every access holds the lock on arm.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;
using TALRANIA.Net;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using Xunit;
using static TALRANIA.Tests.TestProgram;

namespace TALRANIA.Tests
{
    // Smart orders (ARMS) from Form022 to Form299 over the ARM channel.
    public class SmartOrderTests
    {
        // ARM requests received, in order. The server keeps the bots created and answers as the
        // trading server does: CreateBot/DeleteBot True, GetBotList rows then EndBotList.
        private static readonly List<string[]> arm = new List<string[]>();
        /// <summary>
        /// Each entry is a row as GetBotList returns it. Ids count from 1 and restart after Clear,
        /// so the first bot of each test is "1".
        /// </summary>
        private static readonly List<string[]> bots = new List<string[]>();

        /// <summary>
        /// Reads frames until the stream fails and skips any frame not on channel 5. The exception
        /// that ends the loop is swallowed, so a closed stream just stops the thread. Being a
        /// background thread, it does not keep the process alive.
        /// </summary>
        private static void Serve(Stream stream)
        {
            new Thread(() =>
            {
                try
                {
                    for (byte channel; ; )
                    {
                        string[] f = Encoding.UTF8.GetString(Next(stream, out channel)).Split('\x02');
                        if (channel != 5)
                            continue;
                        string reply;
                        lock (arm)
                        {
                            arm.Add(f);
                            // Moves request fields into row order. For example, CreateBot with C1,
                            // SmartBuy, f[3], ABCD, B, rule, 1050, 200 becomes 1, SmartBuy, C1,
                            // f[3], Active, ABCD, B, rule, 1050, 200, then blanks, f[9] and U1.
                            if (f[0] == "CreateBot")
                                bots.Add(new[] { (bots.Count + 1).ToString(), f[2], f[1], f[3], "Active", f[4], f[5], f[6], f[7], f[8], "", "", "", f[9], f[10], "", "", "", "", "", "" });
                            // GetBotList gets each bot as STX-joined fields ended by ETX, then
                            // "EndBotList" and ETX. Any other request gets its own name, STX,
                            // "True" and ETX, for example "CreateBot\x02True\x03".
                            reply = f[0] == "GetBotList" ? string.Concat(bots.Select(b => string.Join("\x02", b) + "\x03")) + "EndBotList\x03" : f[0] + "\x02True\x03";
                        }
                        Send(stream, 5, Encoding.UTF8.GetBytes(reply));
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        // The state after a log-on of user U1 (every right "1", ARM enabled and approved, PIN
        // logged in) with client C1 and stock ABCD, then the main window.
        private static void OnMain(Action<FormMain> body)
        {
            OnUiThread(() =>
            {
                // Both the market and the trade stream get a server thread, so a request on
                // channel 5 is answered on either connection.
                Serve(Market);
                Serve(Trade);
                Program.PINState = Program.ePINState.eStLogin;
                // Cleared under the lock because serving threads may still be appending.
                lock (arm)
                {
                    arm.Clear();
                    bots.Clear();
                }
                S21DSet.ClientRow client = (S21DSet.ClientRow)Program.DSetTALRANIA.Client.NewRow();
                client.ClientID = "C1";
                Program.DSetTALRANIA.Client.Rows.Add(client);
                S21DSet.StockRow stock = (S21DSet.StockRow)Program.DSetTALRANIA.Stock.NewRow();
                stock.StockID = "ABCD";
                // Lot 100 makes the 2 lots typed later a volume of 200 in the CreateBot request.
                stock.Lot = 100;
                Program.DSetTALRANIA.Stock.Rows.Add(stock);
                body(Main());
            });
        }

        private static void Wait(Func<bool> done)
        {
            // Fails with this message if done never turns true.
            Assert.True(Until(done), "no answer within 5 s");
        }

        private static string[][] Sent(string request)
        {
            // ToArray copies under the lock, so callers can go through the result while serving
            // threads keep appending.
            lock (arm)
                return arm.Where(f => f[0] == request).ToArray();
        }

        // Through the Smart Order Buy menu (ARM rights) to Form022; the rule value left empty
        // first, then filled.
        private static Form022 SmartBuy(FormMain main, string ruleValue)
        {
            Field<ToolStripMenuItem>(main, "mnuItem_SmartBuy").PerformClick();
            // Single fails unless the menu opened exactly one Form022.
            Form022 form = main.MdiChildren.OfType<Form022>().Single();
            Control order = Find<Control>(form, "orderBuyArms1");
            Find<ComboBox>(order, "cboClientID").Text = "C1";
            ((TALRANIA.Net.CustomizedControl.OrderBuyArms)order).StockId = "ABCD";
            ((TALRANIA.Net.CustomizedControl.OrderBuyArms)order).Price = "1050";
            Find<TextBox>(order, "txtLot").Text = "2";
            // An empty rule value is expected to leave the form open and send nothing.
            Find<TextBox>(order, "txtRuleValue").Text = ruleValue;
            ((TALRANIA.Net.CustomizedControl.OrderBuyArms)order).BtnAddOrderRGBuyClick(null, EventArgs.Empty);
            return form;
        }

        [Fact]
        public void SmartBuySendsOneCreateBotWithTheRuleAndNothingWithoutRule()
        {
            OnMain(main =>
            {
                Form022 form = SmartBuy(main, "");
                // The empty rule kept the form open. The single CreateBot checked below shows the
                // first press sent nothing.
                Assert.True(form.Visible);
                Find<TextBox>(form, "txtRuleValue").Text = "1000";
                ((TALRANIA.Net.CustomizedControl.OrderBuyArms)Find<Control>(form, "orderBuyArms1")).BtnAddOrderRGBuyClick(null, EventArgs.Empty);
                Wait(() => Sent("CreateBot").Length > 0);

                string[] create = Sent("CreateBot").Single();
                Assert.Equal(new[] { "C1", "SmartBuy" }, create.Skip(1).Take(2));
                // The rule 1000 on stock ABCD becomes "Q.ABCD.56>1000", and 2 lots of 100 give
                // volume 200.
                Assert.Equal(new[] { "ABCD", "B", "Q.ABCD.56>1000", "1050", "200" }, create.Skip(4).Take(5));
                Assert.Equal("U1", create[10]);
                // After a successful send the form is hidden.
                Assert.False(form.Visible);
            });
        }

        [Fact]
        public void CreateBotReplyListsTheBotInForm299AndDeleteSendsDeleteBot()
        {
            OnMain(main =>
            {
                Field<ToolStripMenuItem>(main, "mnuItem_ArmList").PerformClick();
                Form299 list = main.MdiChildren.OfType<Form299>().Single();
                GridEX grid = Find<GridEXAdv>(list, "grdxBotList").GridEXObject;
                // Waits for the list's first GetBotList to be answered, shown by Refresh being
                // enabled again, before the bot is created.
                Wait(() => Sent("GetBotList").Length == 1 && Find<Button>(list, "btnRefresh").Enabled);

                SmartBuy(main, "1000");
                Wait(() => grid.RowCount == 1);
                GridEXRow row = grid.GetRow(0);
                Assert.Equal("ABCD", row.Cells["StockID"].Value.ToString());
                // The stored rule "Q.ABCD.56>1000" is shown in the grid as "Last Trade Price>
                // 1000".
                Assert.Equal("Last Trade Price> 1000", row.Cells["Rule"].Value.ToString());

                // The edit is begun and ended so that the ticked Selected value is committed
                // before Delete reads it.
                row.BeginEdit();
                row.Cells["Selected"].Value = true;
                row.EndEdit();
                Find<Button>(list, "btnDelete").PerformClick();
                Wait(() => Sent("DeleteBot").Length > 0);
                // DeleteBot carries the client, the bot id "1" given by the server, the third
                // field of the CreateBot request, the user and an empty last field.
                Assert.Equal(new[] { "DeleteBot", "C1", "1", Sent("CreateBot").Single()[3], "U1", "" }, Sent("DeleteBot").Single());
            });
        }
    }
}
