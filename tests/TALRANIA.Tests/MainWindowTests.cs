/*
 * Checks the main window that Main() returns after draining Market and Trade: its menu tags, the
 * index ticker, workspace save and load, PIN log-on, password and PIN changes, and the gray theme.
 * Replies enter Program by the same route the feeds use. Rt pushes a Remote Trading byte frame
 * through Program.RTradeComm.RTFraming and then calls ProcessCommandRT. Composite pushes an IQP
 * quote through Program.IqpInfoComm.IQPlusFraming and then calls ProcessQueueQuote. Both run on
 * the test's UI thread, so their effects can be asserted straight after the call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TALRANIA.Net;
using TALRANIA.Net.Communication;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.FormChild;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using Xunit;
using static TALRANIA.Tests.TestProgram;

namespace TALRANIA.Tests
{
    // The main window as Program builds it after a log-on, on its own UI thread.
    public class MainWindowTests
    {
        private static void OnMain(Action<FormMain> body)
        {
            OnUiThread(() =>
            {
                Drain(Market);
                Drain(Trade);
                body(Main());
            });
        }

        /// <summary>
        /// Walks the items depth first, yielding each item before the items of its drop-down.
        /// </summary>
        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripMenuItem)
                    foreach (ToolStripItem child in Items(((ToolStripMenuItem)item).DropDownItems))
                        yield return child;
            }
        }

        private static void Rt(RTData frame)
        {
            foreach (byte b in new RemoteTradingFraming().CreateFrame(frame, 0))
                Program.RTradeComm.RTFraming.ProcessStream((char)b);
            // The command is processed right after the frame is fed, so the reply is applied
            // before the test's next assertions.
            Program.DSetTALRANIA.ProcessCommandRT();
        }

        [Fact]
        public void MenuTagsNameTheirFormsAndTheOrderListOpensAsChild()
        {
            OnMain(main =>
            {
                // ToDictionary throws on a repeated name, so every tagged item across the main
                // menu and the toolbar must have a unique name.
                Dictionary<string, string> tags = Items(main.MainMenuStrip.Items).Concat(Items(Field<ToolStrip>(main, "Toolbar").Items))
                    .Where(i => i.Tag != null).ToDictionary(i => i.Name, i => (string)i.Tag);
                // Every tag must parse as an int and be a defined EnumS21FormType value; int.Parse
                // throws on a tag that is not a number.
                Assert.All(tags.Values, t => Assert.True(Enum.IsDefined(typeof(EnumS21FormType), int.Parse(t)), t));
                Assert.Equal("200", tags["mnuitem_Allorder"]);
                Assert.Equal("9", tags["tsButton_Buy"]);
                Assert.Equal("311", tags["mnuitem_Top20StockVol"]);
                Assert.Equal("704", tags["mnuitem_LiveTrade"]);

                main.MenuItemClick(Field<ToolStripMenuItem>(main, "mnuitem_Allorder"), EventArgs.Empty);

                // The order list must open as an MDI child whose parent is the main window.
                Assert.Same(main, main.MdiChildren.OfType<Form200>().Single().MdiParent);
            });
        }

        // A COMPOSITE quote of the field and value pairs, read as Program reads the market feed.
        private static void Composite(params string[] fields)
        {
            QuoteFrameData quote = new QuoteFrameData();
            quote.QuoteData.Add(new QuoteUnitData("0", "COMPOSITE"));
            // Arguments are read as name/value pairs, and each name is turned into its numeric
            // EnumQuoteFieldIdCode id; an odd count would index past the end.
            for (int i = 0; i < fields.Length; i += 2)
                quote.QuoteData.Add(new QuoteUnitData(((int)Enum.Parse(typeof(EnumQuoteFieldIdCode), fields[i])).ToString(), fields[i + 1]));
            foreach (byte b in Encoding.UTF8.GetBytes(new IqpProtocolFraming().CreateFrame(quote)))
                Program.IqpInfoComm.IQPlusFraming.ProcessStream((char)b);
            Program.DSetTALRANIA.ProcessQueueQuote();
        }

        // The quote has no close yet, so its percent change is no number to divide out.
        [Fact]
        public void CompositeQuoteReachesTheTicker()
        {
            OnMain(main =>
            {
                Composite("LastIndex", "7000.5");

                Control ticker = Field<CompositeTicker>(main, "compositeTicker1").Controls[0];
                // The expected text uses the same format and current culture, so in en-US 7000.5
                // appears as "7,000.50".
                Assert.Contains("IDX : " + 7000.5.ToString("#,##0.00#"), ticker.Text);
                Assert.DoesNotContain("NaN", ticker.Text);
            });
        }

        // A COMPOSITE quote already in when the main window opens shows its change in percent of the close.
        [Fact]
        public void CompositeQuoteBeforeTheMainWindowShowsItsChangeInPercent()
        {
            OnUiThread(() =>
            {
                Drain(Market);
                Drain(Trade);
                // The quote is processed before Main() builds the window, so the ticker has to
                // pick up a value that arrived earlier.
                Composite("IndexChange", "35", "CloseIndex", "7000");

                Control ticker = Field<CompositeTicker>(Main(), "compositeTicker1").Controls[0];
                // 35 / 7000 = 0.005, which is 0.5 % and "0.50" in N2 format.
                Assert.Contains("(" + 0.5.ToString("N2") + " %)", ticker.Text);
            });
        }

        [Fact]
        public void SavedWorkspaceReopensTheSameFormsInPlace()
        {
            OnMain(main =>
            {
                // Form type 200 opens the order list, a Form200.
                Form orders = main.FormCollectionManager.DisplayForm(200);
                orders.SetBounds(40, 30, 500, 300);
                Field<ToolStripMenuItem>(main, "mnuItem_SaveDefaultWsp").PerformClick();
                orders.Close();

                Field<ToolStripMenuItem>(main, "mnuItem_LoadDefaultWsp").PerformClick();

                // Positions are kept as whole percentages of the window, so a pixel or two may go.
                Form again = main.MdiChildren.OfType<Form200>().Single();
                Assert.NotSame(orders, again);
                // Each range allows up to 3 pixels lost to the whole-percentage rounding, for
                // example a left of 40 coming back as 37 to 40.
                Assert.InRange(again.Left, 37, 40);
                Assert.InRange(again.Top, 27, 30);
                Assert.InRange(again.Width, 497, 500);
            });
        }

        [Fact]
        public void PinLogOnFollowsTheReply()
        {
            OnMain(main =>
            {
                FormLogOnPIN pin = new FormLogOnPIN { MdiParent = main };
                pin.Show();
                Field<TextBox>(pin, "txtPIN").Text = "123456";
                Field<Button>(pin, "btnOK").PerformClick();

                // A denied reply sets the state to logged off and shows its reason on the PIN
                // form; the accepted reply after it sets the state to logged in and disposes that
                // form.
                Rt(new RTLogOnPinDenied { UserId = "U1", Reason = "Wrong PIN" });
                Assert.Equal(Program.ePINState.eStLogoff, Program.PINState);
                Assert.Equal("Wrong PIN", Field<Label>(pin, "lblStatus").Text);

                Rt(new RTLogOnPinAccepted { UserId = "U1", Reason = "", DataCreatedTime = "" });
                Assert.Equal(Program.ePINState.eStLogin, Program.PINState);
                Assert.True(pin.IsDisposed);
            });
        }

        [Theory]
        [InlineData("mnuitem_ChangePassword", "demo123", "newpass99", "Password")]
        [InlineData("mnuitem_ChangePin", "123456", "654320", "PIN")]
        public void ChangeShowsTheServersAnswerAWrongOldOneRefused(string menu, string old, string next, string what)
        {
            OnMain(main =>
            {
                using (StandIn())
                {
                    // The first attempt gives a wrong old value and expects "<what> not changed:
                    // old "; the second gives the right one and expects "<what> changed". Because
                    // this is a prefix match, the two messages cannot be mistaken for each other.
                    foreach (string[] attempt in new[] { new[] { "wrong", what + " not changed: old " }, new[] { old, what + " changed" } })
                    {
                        Field<ToolStripMenuItem>(main, menu).PerformClick();
                        // Single requires the change form from the first attempt to be gone before
                        // the menu is clicked again.
                        Form001 change = main.MdiChildren.OfType<Form001>().Single();
                        Field<TextBox>(change, "txtOld").Text = attempt[0];
                        Field<TextBox>(change, "txtNew").Text = Field<TextBox>(change, "txtConfirm").Text = next;
                        Field<Button>(change, "btnOK").PerformClick();
                        Assert.True(Until(() => main.MdiChildren.OfType<Form999>().Any(m => m.lblMessage.Text.StartsWith(attempt[1]))));
                    }
                }
            });
        }

        [Fact]
        public void GrayThemeColoursTheOpenWindowsAndTheOnesOpenedAfter()
        {
            OnMain(main =>
            {
                // The theme colour the panel must take is RGB 95, 95, 95.
                Color gray = Color.FromArgb(95, 95, 95);
                Form orders = main.FormCollectionManager.DisplayForm(200);
                Assert.NotEqual(gray, Field<Panel>(orders, "pnlFilter").BackColor);
                Field<ToolStripMenuItem>(main, "mnuitem_GrayTheme").PerformClick();
                Assert.Equal(gray, Field<Panel>(orders, "pnlFilter").BackColor);
                orders.Close();

                Form again = main.FormCollectionManager.DisplayForm(200);
                // A form opened after the theme change may get its colour later, so this waits
                // rather than checking at once.
                Assert.True(Until(() => Field<Panel>(again, "pnlFilter").BackColor == gray));
            });
        }
    }
}
