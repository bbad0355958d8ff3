/*
 * Provides the main form's workspace, session and Smart Order handling, plus client risk, sharia
 * and order-helper routines. Menu and toolbar handlers pick a workspace slot in currentWorkspace
 * and then load or save it, and a timer measures user idle time to log out the PIN session or shut
 * the connections down. Smart Order (bot) data arrives as delimited text, is parsed into Bots
 * objects in Program.Bot, and its rule, price and volume codes are turned into readable text by
 * parsingRule and parsingCode, which reverse the codes that GetQuote builds. The ratio helpers
 * read cash, stock and order rows from Program.DSetTALRANIA, and the request methods send frames
 * over the shared Program connections.
 */
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Newtonsoft.Json;
using TALRANIA.LayoutTools;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using TALRANIA.StringTicker;
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace TALRANIA.Net
{
  public partial class FormMain : Form
  {
        /// <summary>
        /// LoadWorkspace takes no argument, so the slot must be stored in currentWorkspace before
        /// the call; each load and save handler here follows that order.
        /// </summary>
        private void toolStripButtonW4_Click(object sender, EventArgs e)
        {
        currentWorkspace = WorkspaceState.Workspace4;
        LoadWorkspace();

        }

        private void toolStripButtonW5_Click(object sender, EventArgs e)
        {
        currentWorkspace = WorkspaceState.Workspace5;
        LoadWorkspace();

        }

        private void toolStripButtonW6_Click(object sender, EventArgs e)
        {
        currentWorkspace = WorkspaceState.Workspace6;
        LoadWorkspace();
          
        }

        /// <summary>
        /// Same pattern as the load handlers: the slot is set first because SaveWorkspace takes no
        /// argument.
        /// </summary>
        private void toolStripButtonW1_SaveClick(object sender, EventArgs e)
        {
            currentWorkspace = WorkspaceState.Workspace1;
            SaveWorkspace();
        }

        private void mnuItem_saveWSPScreen2_Click(object sender, EventArgs e)
        {
            currentWorkspace = WorkspaceState.Workspace2;
            SaveWorkspace();
        }

        private void toolStripButtonW6_SaveClick(object sender, EventArgs e)
        {
            currentWorkspace = WorkspaceState.Workspace6;
            SaveWorkspace();
        }

        /// <summary>
        /// Lets the user save the workspace to a chosen .wsp file, starting in Program.TempsPath.
        /// </summary>
        private void mnuItem_SaveWsptoFile_Click(object sender, EventArgs e)
        {
        SaveFileDialog saveFile = new SaveFileDialog();
        string saveFileName ="";
        saveFile.Filter = "Workspace(.wsp)|*.wsp";
        saveFile.Title = "Save Workspace";
        saveFile.OverwritePrompt = true;
        saveFile.InitialDirectory = Program.TempsPath;

        saveFile.ShowDialog();

        // A cancelled dialog leaves FileName empty, which the check below turns into an early
        // return with nothing saved.
        saveFileName = saveFile.FileName;

        if(saveFileName=="")
        {
            return;
        }
        SaveWorkspaceByFileName(saveFileName);
        }

        /// <summary>
        /// Loads a workspace from a user-chosen .wsp file; the file must exist, because
        /// CheckFileExists is set.
        /// </summary>
        private void mnuItem_LoadWspFromFile_Click(object sender, EventArgs e)
        {
        OpenFileDialog loadFile = new OpenFileDialog();
        string loadFileName = "";

        loadFile.Filter = "Workspace(.wsp)|*.wsp";
        loadFile.Title = "Select Workspace to Open";
        loadFile.Multiselect = false;
        loadFile.CheckFileExists = true;
        loadFile.InitialDirectory = Program.TempsPath;
        loadFile.ShowDialog();
        loadFileName = loadFile.FileName;

        // The slot is reset to Workspace1 before the file check, so it changes even when the
        // dialog is cancelled and nothing is loaded.
        currentWorkspace = WorkspaceState.Workspace1;

        if(loadFileName != "")
        {
            LoadWorkspaceByFileName(loadFileName);
        }
        }

        /// <summary>
        /// Keeps the split panel just below the main menu, with its horizontal centre on the
        /// toolbar's right edge; for example, a 200 pixel toolbar and a 40 pixel panel give Left =
        /// 180.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            panelSplitToolbar.Top = MainMenu.Size.Height;
            panelSplitToolbar.Left = Toolbar.Width - (panelSplitToolbar.Width / 2);
            Toolbar.PerformLayout();
        }

        private void mnuItem_LoguotApp_Click(object sender, EventArgs e)
        {
            // Any result other than Cancel counts as confirmation.
            if (MessageBox.Show("Are you sure to Logout?", "Question",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) != DialogResult.Cancel)
            {
                // Quote interest is cleared and RestartRequest set before Close, so the restart
                // request is already recorded while the form is closing.
                Program.IqpInfoComm.ClearInterestingOnQuote();
                Program.RestartRequest = true;
                Close();
            }
        }

        private void mnuItem_Help_Click(object sender, EventArgs e)
        {
            // The help file is opened only when help.chm exists in Program.TempsPath; otherwise
            // the click does nothing.
            if (File.Exists(Program.TempsPath + "\\help.chm"))
            {
                Help.ShowHelp(this, Program.TempsPath + "\\help.chm");
            }
        }

        /// <summary>
        /// Measures how long the user has been idle and enforces two limits in minutes:
        /// paramAppIdleExit shuts the session down, and the smaller check paramPINIdleLogout logs
        /// the PIN session out.
        /// </summary>
        private void tmrIdle_Tick(object sender, EventArgs e)
        {
            int tickCount = Environment.TickCount;
            int wasteTime = 0;            
            int idleTime = 0;

            LASTINPUTINFO lastinputinfo = new LASTINPUTINFO();
            lastinputinfo.cbSize = (uint)Marshal.SizeOf(lastinputinfo);
            lastinputinfo.dwTime = 0;

            bool hasInputInfo = false;
            try
            {
                // GetLastInputInfo fills dwTime with the tick count of the last input; if it
                // fails, idleTime stays 0 and both limits below are skipped.
                hasInputInfo = GetLastInputInfo(ref lastinputinfo);
            }
            catch (TypeLoadException)
            {
                // Where user32 is missing (Mono on Linux) the call throws; that counts as a failure.
            }
            if (hasInputInfo)
            {
            wasteTime = (int)lastinputinfo.dwTime;
            // Both values are in milliseconds; for example, tickCount 500000 and dwTime 200000
            // give 300000 ms, shown as 300 sec and counted as 5 minutes below.
            idleTime = tickCount - wasteTime;
            }

            mnuTextIdle.Text = "Idle for : " + (idleTime / 1000).ToString() + " sec";

            if (idleTime > 0)
            {
            // Whole minutes, rounded down by integer division. The exit limit is tested first, so
            // it wins when both limits are reached in the same tick.
            if ((idleTime / 1000 / 60) >= Program.paramAppIdleExit)
            {
                Program.AllComm.Disconnect();
                Program.AllComm.Dispose();

                Program.AllCommTrd.Disconnect();
                Program.AllCommTrd.Dispose();

                // The timer is stopped so that the timeout message and shutdown happen only once.
                tmrIdle.Enabled = false;

                MessageBox.Show("Session timeout, Exit application");
                Program.ProgramState = Program.eProgramState.eStStop;
                return;
            }
            else if ((idleTime / 1000 / 60) >= Program.paramPINIdleLogout && mnuitem_Logout.Enabled)
            {
                invokeMessage(Program.paramPINIdleLogout.ToString() + " Minutes Idle, PIN has been timeout");
                mnuitemLogout_Click(sender, e);
            }
            }

        }

        private void mnuItem_PrintOrderList_Click(object sender, EventArgs e)
        {
            Print p = new Print();
            p.printAllOrder("");
        }

        private void mnuItem_CheckForUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("This will close your current application, click ok to continue", "Notification :", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                forceClose = true;
                this.Close();
                // Close is called before the process is started; forceClose is set first so the
                // closing code can tell that this close was forced.
                Process.Start(Environment.CurrentDirectory + @"\repo\" + "bl.exe");
            }

        }

        /// <summary>
        /// Handles Smart Order data. Events raised off the UI thread are re-posted through Invoke,
        /// and exceptions from that call are swallowed.
        /// </summary>
        private void AllComm_OnReceiveDataArm(object sender, ReceiveEventArgs e)
        {
            if(this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new OnReceiveDataArm(AllComm_OnReceiveDataArm), new Object[] { sender, e });
                }
                catch
                {
                }
            }
            else
            {
                // The received bytes are copied into an array so they can be decoded as UTF-8
                // text.
                byte[] data = new byte[e.ReceivedData.Count];

                for (int i = 0; i < e.ReceivedData.Count; i++)
                {
                    data[i] = e.ReceivedData[i];
                }

                string str = System.Text.Encoding.UTF8.GetString(data);

                // Records are separated by char 3 and fields by char 2. Trailing separators
                // produce empty records, which match no branch below and are skipped.
                string[] Expl = str.Split((char)3);

                foreach(string dataline in Expl)
                {
                    string[] ss = dataline.Split((char)2);

                    // A record with more than two fields is a bot row with fields 0 to 20; shorter
                    // records are replies to create or delete commands.
                    if (ss.Length > 2)
                    {
                        int BotID = int.Parse(ss[0]);
                        // A bot is found by its numeric ID and, if it is new, added to
                        // Program.Bot, so repeated rows for the same ID update one object in
                        // place.
                        Bots fb = getBots(BotID);
                        if (fb == null) {
                            fb = new Bots(BotID);
                            Program.Bot.Add(fb);
                        }

                        
                        // The name field holds name@x or name@x@y. The group is the third part
                        // when there is one, otherwise the second; with no '@', Group keeps its
                        // previous value.
                        String[] splitbotname = ss[1].Split('@');
                        fb.BotName = splitbotname[0];
                        if (splitbotname.Length > 2) {
                            fb.Group = splitbotname[2];
                        } else if (splitbotname.Length > 1) {
                            fb.Group = splitbotname[1];
                        }
                        fb.ClientId = ss[2];
                        fb.ClientOrderID = ss[3];
                        fb.State = ss[4];
                        fb.StockID = ss[5];
                        fb.BuySell = ss[6];                        
                        // The raw codes are stored as readable text; for example, a rule of
                        // Q.ABC.39>100 is stored as "Best Offer> 100".
                        fb.Rule = parsingRule(ss[7]);
                        fb.Price = parsingCode(ss[8]);
                        fb.Volume = parsingCode(ss[9]);
                        fb.FireAt = ss[10];
                        fb.VolumeFire = ss[11];
                        fb.PriceFire = ss[12];
                        fb.BotExpire = ss[13];
                        fb.EntryBy = ss[14];
                        fb.DeleteAt = ss[15];
                        fb.DeleteBy = ss[16];
                        fb.CreateAt = ss[17];
                        fb.RTOrderStatus = ss[18];
                        fb.RTOrderID = ss[19];
                        fb.Remarks = ss[20];

                    } else {
                        if (ss[0] == "CreateBot")
                        {                            
                            // A confirmation box shows only while ShowBotMessage is false. It is
                            // then set to true whatever the reply was, so later replies stay
                            // silent until other code clears it.
                            if (ss[1] == "True" && !ShowBotMessage)
                            {
                                MessageBox.Show("Smart Order has been created");
                            }
                            else if (ss[1] == "False" && !ShowBotMessage)
                            {
                                MessageBox.Show("Failed to create the Smart Order");
                            }
                            ShowBotMessage = true;
                        }
                        else if (ss[0] == "DeleteBot")
                        {
                            if (ss[1] == "True" && !ShowBotMessage)
                            {
                                MessageBox.Show("Smart Order has been deleted");
                            }
                            else if(ss[1] == "False" && !ShowBotMessage)
                            {
                                MessageBox.Show("Failed to delete the Smart Order");
                            }
                            ShowBotMessage = true;
                            
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Turns a price label from the order screen into a quote code of the form
        /// Q.&lt;stock&gt;.&lt;suffix&gt;, such as "Best Offer" for stock ABC giving Q.ABC.39. An
        /// unknown label returns "0". parsingCode turns these codes back into text.
        /// </summary>
        public string GetQuote(string stockID, string Quote)
        {
            string returnquote = "0";
            switch (Quote)
            {
                case "Best Offer":
                    returnquote = "Q."+stockID+".39";
                    break;
                case "1 Step Up":
                    returnquote = "Q."+stockID+".311";
                    break;
                case "2 Step Up":
                    returnquote = "Q." + stockID + ".312";                    
                    break;
                case "3 Step Up":
                    returnquote = "Q." + stockID + ".313";                    
                    break;
                case "4 Step Up":
                    returnquote = "Q." + stockID + ".314";                    
                    break;
                case "5 Step Up":
                    returnquote = "Q." + stockID + ".315";                    
                    break;

                case "Best Bid":
                    returnquote = "Q." + stockID + ".24";                    
                    break;
                case "1 Step Below":
                    returnquote = "Q." + stockID + ".301";                    
                    break;
                case "2 Step Below":
                    returnquote = "Q." + stockID + ".302";                    
                    break;
                case "3 Step Below":
                    returnquote = "Q." + stockID + ".303";                    
                    break;
                case "4 Step Below":
                    returnquote = "Q." + stockID + ".304";                    
                    break;                
                case "5 Step Below":
                    returnquote = "Q." + stockID + ".305";                    
                    break;
            }
            
            return returnquote;
        }

        /// <summary>
        /// A linear search of Program.Bot by BotId that returns null when the ID is absent; the
        /// receive handler relies on that null to create the bot.
        /// </summary>
        private Bots getBots(int BotID)
        {
            foreach (Bots data in Program.Bot)
            {
                if (data.BotId == BotID) {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Turns a quote, done-volume, time or auto-close code into display text by substring
        /// tests; text that matches no rule is returned unchanged.
        /// </summary>
        public string parsingCode(string code)
        {
            String parsed = code;
            if (code.Contains("Q."))
            {
                // The tests run in order and the first match wins, so the longer step codes are
                // tried before the two-digit Best Bid and Best Offer suffixes.
                if (code.Contains("301"))
                {
                    parsed = "Best Bid down 1 step";
                }
                else if (code.Contains("302"))
                {
                    parsed = "Best Bid down 2 step";
                }
                else if (code.Contains("303"))
                {
                    parsed = "Best Bid down 3 step";
                }
                else if (code.Contains("304"))
                {
                    parsed = "Best Bid down 4 step";
                }
                else if (code.Contains("305"))
                {
                    parsed = "Best Bid down 5 step";
                }
                else if (code.Contains("24"))
                {
                    parsed = "Best Bid";
                }
                else if (code.Contains("39"))
                {
                    parsed = "Best Offer";
                }
                else if (code.Contains("42"))
                {
                    parsed = "High Offer Price";
                }
                else if (code.Contains("311"))
                {
                    parsed = "Best Offer up 1 step";
                }
                else if (code.Contains("312"))
                {
                    parsed = "Best Offer up 2 step";
                }
                else if (code.Contains("313"))
                {
                    parsed = "Best Offer up 3 step";
                }
                else if (code.Contains("314"))
                {
                    parsed = "Best Offer up 4 step";
                }
                else if (code.Contains("315"))
                {
                    parsed = "Best Offer up 5 step";
                }
                else if (code.Contains("56"))
                {
                    parsed = "Last Trade Price";
                }
            }
            else if(code.Contains("CO."))
            {
                if (code.Contains(".DONE"))
                {
                    parsed = "Done Volume";
                }
            }
            else if (code.Contains("TM"))
            {
                // The last six characters are read as HHMMSS; for example, TM>093000 becomes "Time
                // > 09:30:00".
                parsed = "Time > " + code.Substring(code.Length - 6, 2) + ":" + code.Substring(code.Length - 4, 2) + ":" + code.Substring(code.Length - 2, 2);
            }
            else if (code.Contains(".ACBUY"))
            {
                parsed = "AutoClose Buy";
            }
            else if (code.Contains(".ACSELL"))
            {
                parsed = "AutoClose Sell";
            }

            return parsed ;
        }
        /// <summary>
        /// Turns a rule expression into text. The rule is split at the first "&amp;&amp;" and each
        /// side is handled recursively, so chained conditions become a sentence joined by "and".
        /// </summary>
        public string parsingRule(string rule)
        {
            String parsed = "";
            String colleft = "";
            String colright = "";
            int posof = rule.IndexOf("&&");
            // The index must be greater than 0, so an "&&" at the very start is not treated as a
            // separator.
            if (posof > 0)
            {
                colleft = rule.Substring(0, posof);
                colright = rule.Substring(posof+2, (rule.Length-(posof+2)));

                // For example, Q.ABC.39>100&&TM>093000 becomes "Best Offer> 100 and Time >
                // 09:30:00".
                parsed = parsingRule(colleft) + " and " + parsingRule(colright);
            } 
            else
            {
                
                String[] parts = rule.Split('>');
                if (parts.Length > 1)
                {
                    // For a time condition the whole rule goes to parsingCode, which reads the
                    // time from the last six characters.
                    if (parts[0] == "TM")
                    {
                        parsed = parsingCode(rule);
                    } 
                    else
                    {                        
                        parsed = parsingCode(parts[0]) + "> " + parts[1];
                    }
                    
                }

                // The '<' split runs after the '>' split, so a rule containing both symbols takes
                // the '<' form. A rule with neither symbol gives an empty string.
                parts = rule.Split('<');
                if (parts.Length > 1)
                {
                    parsed = parsingCode (parts[0]) + "< " + parts[1];
                }
            }


            return parsed;
        }
        /// <summary>
        /// Sends one GetBotList request per client row over AllCommTrd, with each field ended by
        /// char 2.
        /// </summary>
        public void requestBotList()
        {

            for (int i = 0; i < Program.DSetTALRANIA.Client.Count; i++)
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("GetBotList" + (char)2);
                sb.Append(Program.DSetTALRANIA.Client[i].ClientID + (char)2);

                Program.AllCommTrd.SendDataArm(Encoding.UTF8.GetBytes(sb.ToString()));
            }
        }

        /// <summary>
        /// Returns 0 for text that does not parse, because TryParse writes 0 to the out value on
        /// failure. Parsing follows the current culture.
        /// </summary>
        public double doubletryparse(String text) {
            Double returnvalue = 0;

            Double.TryParse(text, out returnvalue);
            return returnvalue;
        }

        public void ShowDisclaimerSmart()
        {
            new FormDisclaimerSmart() { MdiParent = this }.Show();
        }

        /// <summary>
        /// The flag is cleared before the disclaimer opens from the menu; the three Smart Order
        /// entry points below set it to true instead.
        /// </summary>
        private void mnuSmartOrderDisclaimer_Click(object sender, EventArgs e)
        {
            StateShowDisclaimer = false;
            ShowDisclaimerSmart();
        }

        /// <summary>
        /// Opens the Smart Buy form (collection index 22) only for a known user with buy entry
        /// rights whose Arm access is enabled and approved. Users who are enabled but not approved
        /// get the disclaimer form.
        /// </summary>
        private void mnuItem_SmartBuy_Click(object sender, EventArgs e)
        {
            // The user ID is escaped before it goes into the DataTable filter, so quotes in the ID
            // cannot break the expression.
            S21DSet.RTUserRow[] rTUserRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + EscapeFilterValue(Program.DSetTALRANIA.LoginData.UserId) + "'");
            if (rTUserRow == null || rTUserRow.Length == 0)
            {
                show_warning_message_box("Invalid User, Access Denied!");
                return;
            }
            if (rTUserRow[0].OrderEntryBuy == "0")
            {
                show_warning_message_box("Access Denied!");
                return;
            }

            // The flag is set before the Arm checks, so the disclaimer opened below is marked as
            // coming from a Smart Order entry point.
            StateShowDisclaimer = true;

            if (rTUserRow[0].ArmEnabled == "0")
            {
                MessageBox.Show("To enable this function please contact Customer Service Officer 62 - 21 5550100");
                return;
            }
            else if(rTUserRow[0].ArmEnabled == "1" && rTUserRow[0].ArmApprove == "0"){
                ShowDisclaimerSmart();
                return;
            }

            mFormCollection.DisplayForm(22);
        }

        /// <summary>
        /// Same checks as Smart Buy, but against sell entry rights, and it opens collection index
        /// 23.
        /// </summary>
        private void mnuItem_SmartSell_Click(object sender, EventArgs e)
        {
            S21DSet.RTUserRow[] rTUserRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + EscapeFilterValue(Program.DSetTALRANIA.LoginData.UserId) + "'");
            if (rTUserRow == null || rTUserRow.Length == 0)
            {
                show_warning_message_box("Invalid User, Access Denied!");
                return;
            }
            if (rTUserRow[0].OrderEntrySell == "0")
            {
                show_warning_message_box("Access Denied!");
                return;
            }

            StateShowDisclaimer = true;

            if (rTUserRow[0].ArmEnabled == "0")
            {
                MessageBox.Show("To enable this function please contact Customer Service Officer 62 - 21 5550100");
                return;
            }
            else if (rTUserRow[0].ArmEnabled == "1" && rTUserRow[0].ArmApprove == "0")
            {
                ShowDisclaimerSmart();
                return;
            }

            mFormCollection.DisplayForm(23);
        }

        /// <summary>
        /// Opens collection index 25 after the same checks as Smart Sell, including the sell entry
        /// right.
        /// </summary>
        private void mnuItem_PortfolioARMS_Click(object sender, EventArgs e)
        {
            S21DSet.RTUserRow[] rTUserRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + EscapeFilterValue(Program.DSetTALRANIA.LoginData.UserId) + "'");
            if (rTUserRow == null || rTUserRow.Length == 0)
            {
                show_warning_message_box("Invalid User, Access Denied!");
                return;
            }
            if (rTUserRow[0].OrderEntrySell == "0")
            {
                show_warning_message_box("Access Denied!");
                return;
            }

            StateShowDisclaimer = true;

            if (rTUserRow[0].ArmEnabled == "0")
            {
                MessageBox.Show("To enable this function please contact Customer Service Officer 62 - 21 5550100");
                return;
            }
            else if (rTUserRow[0].ArmEnabled == "1" && rTUserRow[0].ArmApprove == "0")
            {
                ShowDisclaimerSmart();
                return;
            }

            mFormCollection.DisplayForm(25);
        }

        /// <summary>
        /// True only for text that parses to a negative number; unparsable text counts as 0 and
        /// gives false.
        /// </summary>
        public bool absolute(String data)
        {
            if (doubletryparse(data) < 0) { return true; }
            else { return false; }
        }

        /// <summary>
        /// An empty list returns false with no message; a value not in the list shows a message
        /// before returning false. FindStringExact does not match case.
        /// </summary>
        public bool findComboItem(ComboBox x, String value)
        {
            if (x.Items.Count == 0)
            {
                return false;
            }

            if (x.FindStringExact(value) == -1)
            {
                MessageBox.Show(value + " is not in list");
                return false;
            }

            return true;

        }

        /// <summary>
        /// Subscribes to quote fields for one stock and then asks for its best quote order book,
        /// sending both frames over the IQP socket.
        /// </summary>
        public void send_quote_request(string StockCodeA)
        {
            // A code containing -R in any case gets TN appended, so ABCD-R is requested as
            // ABCD-RTN in both frames.
            if(StockCodeA.ToUpper().Contains("-R"))
            {
                StockCodeA += "TN";
            }
            IqpProtocolFraming iqpframe = Program.IqpInfoComm.IQPlusFraming;
           
            SubscribtionFrameData subscFrame = new SubscribtionFrameData();
            subscFrame.Clear();
            subscFrame.SubscribeStock(StockCodeA);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.IndicativeEquilibriumVolume);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.TradableVolume);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.OfferLot);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.BidVolume);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.TradableLot);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.OpenLot);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.TradeDoneType);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.LastTradedPrice);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.PreviousPrice);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.PreviousPrice);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.OfferPrice);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.PriceChange);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.PercentageChange);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.AutoRejectionUpperPrice);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.AutoRejectionLowerPrice);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.IndicativeEquilibriumPrice);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.ExecutedMOfferPrice);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.Status);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.Suspend);
            subscFrame.SubscribeField(EnumQuoteFieldIdCode.Marginable);
            Program.IqpInfoComm.ClientSocket.SendDataIqp(Encoding.UTF8.GetBytes(iqpframe.CreateFrame(subscFrame)));

          
            RequestBestQuoteOrderBookFrameData RequestBestQuoteOrderBookFrame = new RequestBestQuoteOrderBookFrameData();
            RequestBestQuoteOrderBookFrame.StockCode = StockCodeA;
            Program.IqpInfoComm.ClientSocket.SendDataIqp(Encoding.UTF8.GetBytes(iqpframe.CreateFrame(RequestBestQuoteOrderBookFrame)));
        }



        /// <summary>
        /// Passes the call straight to the data set's GetMarketPrice.
        /// </summary>
        public double getMarketPrice(string StockID)
        {
            return Program.DSetTALRANIA.GetMarketPrice(StockID);
        }

        /// <summary>
        /// Returns the client's debit as a percentage of the liquidity value of their stock. For
        /// example, a balance of 50 against a stock value of 200 gives 25.
        /// </summary>
        public double GetCurrentRatio(string ClientID)
        {
            double result = 0;

            double CashMargin = 0;
            S21DSet.ClientRow theclient = Program.DSetTALRANIA.Client.FindByClientID(ClientID);
            if (theclient != null)
            {
                CashMargin = doubletryparse(theclient.CashMargin);
            }

            double cashBallance = 0;
            S21DSet.Client_CashRow theClientCash = Program.DSetTALRANIA.Client_Cash.FindByClientID(ClientID);
            if (theClientCash != null)
            {
                double dbuy = 0;
                double dsell = 0;
                double ddeposit = 0;
                double dac = 0;
                double dinterest = 0;
                dbuy = doubletryparse(theClientCash.Buy);
                dsell = doubletryparse(theClientCash.Sell);
                ddeposit = doubletryparse(theClientCash.Deposit);
                dac = doubletryparse(theClientCash.AC);
                dinterest = doubletryparse(theClientCash.Interest);

                // The balance is forced to 0 when CashMargin is 0, which also covers a missing
                // client row or unparsable margin text, so such clients always get a ratio of 0.
                cashBallance = CashMargin == 0 ? 0 : dbuy - dsell - ddeposit - dac - dinterest;
            }

            double totalstockvalue = 0;
            S21DSet.Client_StockRow[] theClientStock = (S21DSet.Client_StockRow[])Program.DSetTALRANIA.Client_Stock.Select("ClientID = '" + EscapeFilterValue(ClientID) + "'");
            if (theClientStock != null)
            {
                for (int i = 0; i < theClientStock.Length; i++)
                {
                    double dliquidity = 0;
                    double dbuy = 0;
                    double dsell = 0;
                    dliquidity = doubletryparse(theClientStock[i].Liquidity);
                    dbuy = doubletryparse(theClientStock[i].Buy);
                    dsell = doubletryparse(theClientStock[i].Sell);

                    // Only LqValue adds to the total; the parsed liquidity, buy and sell values in
                    // this loop do not change the result.
                    totalstockvalue = totalstockvalue + theClientStock[i].LqValue;
                }
            }

            // Zero or negative ratios are clamped to 0. With no stock value, the result is 0 when
            // the client is not in debit, otherwise 99.9999.
            if (totalstockvalue == 0)
            {
                result = (cashBallance <= 0) ? 0 : 99.9999;
            }
            else if ((cashBallance / (totalstockvalue)) <= 0)
            {
                result = 0;
            }
            else { result = (cashBallance / (totalstockvalue)) * 100; }

            return result;

        }

        /// <summary>
        /// Sums price times remaining volume over the client's buy orders in this stock with status
        /// O or P. For example, price 1000 with volume 500 and 200 done adds 300000.
        /// </summary>
        public double getBidAmount(string ClientID, string StockID)
        {
            double result = 0;

            S21DSet.OrderRow[] CurrentBidOrder = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("ClientID = '" + EscapeFilterValue(ClientID) + "' and StockID = '" + EscapeFilterValue(StockID) + "'");
            if (CurrentBidOrder != null && CurrentBidOrder.Length > 0)
            {
                foreach (S21DSet.OrderRow order in CurrentBidOrder)
                {
                    // Sell orders, and orders with any other status, are skipped, so only open buy
                    // exposure is counted.
                    if (order.BuySell == "S") continue;
                    if (order.OrderStatus != "O" && order.OrderStatus != "P") continue;
                    result = result + ((doubletryparse(order.OrderPrice)) * (order.OrderVolume - order.DoneVolume));
                }
            }
            return result;
        }

        /// <summary>
        /// A ratio like the one-argument overload, but it adds PotensialBid to the debit. With flag
        /// 2, it also adds each holding's open buy amount, weighted by the stock's liquidity, to
        /// the stock value.
        /// </summary>
        public double GetCurrentRatio(string ClientID, int flag, double PotensialBid)
        {
            double result = 0;

            double CashMargin = 0;
            S21DSet.ClientRow theclient = Program.DSetTALRANIA.Client.FindByClientID(ClientID);
            if (theclient != null)
            {
                CashMargin = doubletryparse(theclient.CashMargin);
            }

            double cashBallance = 0;
            double potdeditbalance = 0;
            S21DSet.Client_CashRow theClientCash = Program.DSetTALRANIA.Client_Cash.FindByClientID(ClientID);
            if (theClientCash != null)
            {
                double dbuy = 0;
                double dsell = 0;
                double ddeposit = 0;
                double dac = 0;
                double dinterest = 0;
                dbuy = doubletryparse(theClientCash.Buy);
                dsell = doubletryparse(theClientCash.Sell);
                ddeposit = doubletryparse(theClientCash.Deposit);
                dac = doubletryparse(theClientCash.AC);
                dinterest = doubletryparse(theClientCash.Interest);

                // This value does not depend on CashMargin; it decides the result only when there
                // is no stock value.
                potdeditbalance = ddeposit + dac + dsell - dbuy;
                
                // For example, buy 300, a potential bid of 100 and sell 50 give 350 with the other
                // terms at 0; against a stock value of 700 that is 50.
                cashBallance = CashMargin == 0 ? 0 : dbuy + PotensialBid - dsell - ddeposit - dac - dinterest;
            }

            double totalstockvalue = 0;
            S21DSet.Client_StockRow[] theClientStock = (S21DSet.Client_StockRow[])Program.DSetTALRANIA.Client_Stock.Select("ClientID = '" + EscapeFilterValue(ClientID) + "'");
            if (theClientStock != null)
            {
                for (int i = 0; i < theClientStock.Length; i++)
                {
                    double dliquidity = 0;
                    double dbidamount = 0;

                    dliquidity = doubletryparse(theClientStock[i].Liquidity);

                    if (flag == 2)
                    {
                        // For example, an open bid of 300000 on a stock with liquidity 0.5 adds
                        // 150000 to the stock value.
                        dbidamount = getBidAmount(ClientID, theClientStock[i].StockID) * dliquidity;                        
                    }

                    totalstockvalue = totalstockvalue + theClientStock[i].LqValue + dbidamount;
                }
            }


            if (totalstockvalue == 0)
            {
                // With no stock value, the sign of deposit + AC + sell - buy decides the result: a
                // value of 0 or more gives 0, and a negative value gives 99.9999.
                result = (potdeditbalance >= 0) ? 0 : 99.9999;
            }
            else { result = (cashBallance / (totalstockvalue)) <= 0 ? 0 : (cashBallance / (totalstockvalue)) * 100; }

            return result;

        }

        /// <summary>
        /// Sends one request per client row in the loaded data set.
        /// </summary>
        public void RequestAllRTTradeData()
        {


            for (int i = 0; i < Program.DSetTALRANIA.Client.Count; i++)
            {
                Program.MInfoComm.RequestAllRTTradeData(Program.DSetTALRANIA.Client[i].ClientID);
            }

        }

        /// <summary>
        /// Unknown values, including null and empty, count as suspended; only "0" returns false.
        /// </summary>
        public bool CekSuspendStock(string Suspend)
        {
            if (Suspend == "1")
            {
                return true;
            }
            if (Suspend == "0")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only "1" counts as marginable; any other value returns false.
        /// </summary>
        public bool CekMargin(string Margin)
        {
            if (Margin == "1")
            {
                return true;
            }
            if (Margin == "0")
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns an empty string when the client is not in the Client table.
        /// </summary>
        public string GetNationality(string ClientID)
        {
            S21DSet.ClientRow ClientRow = Program.DSetTALRANIA.Client.FindByClientID(ClientID);

            if (ClientRow != null)
            {
                return ClientRow.Nationality;
            }

            return "";
        }

        /// <summary>
        /// Builds the expiry timestamp text for an order expiry code: "0" is today at 16:15:00, "S"
        /// is today at 12:00:00, and "6" is the date from calculatedate at 16:15:00. Any other code
        /// gives an empty string.
        /// </summary>
        public string GetExpireTime(string strDateExp, string days)
        {
            string TestresDate = "";
            switch (strDateExp)
            {
                case "0":
                    TestresDate = DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) + " 16:15:00";
                    break;
                case "S":
                    TestresDate = DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) + " 12:00:00";
                    break;
                case "6":
                    TestresDate = calculatedate(days).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) + " 16:15:00";                    
                    break;
            }

            return TestresDate;
        }
        /// <summary>
        /// The day count includes today: "1" gives now and "3" gives two days ahead. On unparsable
        /// input TryParse overwrites the initial 1 with 0, so the result is one day before now.
        /// </summary>
        public DateTime calculatedate(string value)
        {
            DateTime s2 = DateTime.Now;
            Double value2 = 1;
            Double.TryParse(value, out value2);

            return s2.AddDays(value2-1);
        }
       

        /// <summary>
        /// Later checks override earlier ones, so the option buttons decide the code first, and
        /// then the TN board or a stock code ending in -R forces "S". With no option chosen and
        /// neither override, the result is empty.
        /// </summary>
        public string GetOrderExpire(RadioButton optDayOrder, RadioButton optSession, RadioButton optGTC, bool chkGTC, string cboBoardID, string cboStockID)
        {
            string result = "";

            if (optDayOrder.Checked)
            {
                result = "0";
            }
            if (optSession.Checked)
            {
                result = "S";
            }
            // The non-short-circuit | evaluates both operands, and either one selects code "6".
            if (optGTC.Checked | chkGTC)
            {
                result = "6";
            }

            if (cboBoardID == "TN")
            {
                result = "S";
            }

            if (cboStockID.Trim().Substring(cboStockID.Trim().Length - 2, 2) == "-R")
            {
                result = "S";
            }

            return result;
        }

        /// <summary>
        /// Writes a time-based number to the shared ClientOrderId. Each month counts as 31 days, so
        /// one month step adds 2678400 and one year step adds twelve times that. Two calls within
        /// the same second give the same value.
        /// </summary>
        public void GenerateClientOrderID()
        {
            DateTime dt = DateTime.Now;
            Program.DSetTALRANIA.ClientOrderId = (dt.Second)             
                + ((dt.Minute     )*60)
                + ((dt.Hour       )*60*60)
                + ((dt.Day        )*24*60*60)
                + ((dt.Month      )*24*31*60*60)
                + (((dt.Year-2020)*12*24*31*60*60));         
        }

        /// <summary>
        /// Returns without sending when either ID is null or empty. The stock code is upper-cased
        /// before the lookup, and the liquidity sent is "0" when the stock is not in the Stock
        /// table.
        /// </summary>
        public void RequestTradeLimitClient(String ClientID, String StockID, String BoardID)
        {
            if (string.IsNullOrEmpty(StockID)) return;
            if (string.IsNullOrEmpty(ClientID)) return;
            StockID = StockID.ToUpper();

            string liquidity = "0";
            S21DSet.StockRow cekstock = Program.DSetTALRANIA.Stock.FindByStockID(StockID);
            if (cekstock != null) liquidity = cekstock.Liquidity;

            Program.RTradeComm.RequestTradeLimitClient(ClientID, liquidity, StockID, BoardID);
        }

        /// <summary>
        /// Looks up the client by the login user ID and returns true when its category contains
        /// SYARIAH, compared with matching case; a missing row gives false.
        /// </summary>
        public bool SyariahClient()
        {
            bool ret = false;

            S21DSet.ClientRow theclient = Program.DSetTALRANIA.Client.FindByClientID(Program.DSetTALRANIA.LoginData.UserId);
            if (theclient != null)
            {
                if (theclient.ClientCategory.Contains("SYARIAH"))
                {
                    ret = true;
                }
            }

            return ret;
        }
        /// <summary>
        /// True only when the stock exists and IsSyariah is "1".
        /// </summary>
        public bool SyariahStock(string StockID)
        {
            bool ret = false;
            S21DSet.StockRow ss = Program.DSetTALRANIA.Stock.FindByStockID(StockID);
            if (ss != null)
            {
                if (ss.IsSyariah == "1")
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Shows a warning and returns false when the stock is not in ListSharia; otherwise it
        /// returns true without any message.
        /// </summary>
        public bool ShariaCek(String StockID)
        {
            if (ListSharia.Contains(StockID) == false)
            {
                String text = "Saham yang ditransaksikan bukan saham syariah";
                MessageBox.Show("Pada dasarnya, segala bentuk mu'amalah boleh dilakukan sampai ada dalil yang mengharamkannya (Kaidah Fikih)", text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The from text is appended to the dialog caption.
        /// </summary>
        public void ShariaShortSell(String from)
        {
            string text = "Transaksi Anda Ditolak Karena Termasuk Ba'l al-maksyuf" + from;

            MessageBox.Show("Janganlah menjual sesuatu yang tidak ada padamu (HR. Al Khomsah dari Hukaim bin Hizam)", text);

        }

        public void ShariaOverLimit()
        {
            string text = "Transaksi Anda Ditolak Karena Terindikasi Riba";

            MessageBox.Show("Dan Allah menghalalkan jual beli dan mengharamkan riba (Q.S. Al Baqarah:2:275)", text);
        }

        /// <summary>
        /// For sharia clients, adds one strikeout condition per non-sharia stock, matching the
        /// stock ID in the named column. Without isClearFormat, earlier conditions are kept, so
        /// repeated calls add duplicate conditions.
        /// </summary>
        public void StrikeNonSyariahStock(GridEXAdv thegrid, string theCol, bool isClearFormat)
        {
            if (isClearFormat)
            {
                thegrid.GridEX1.RootTable.FormatConditions.Clear();
            }

            if (SyariahClient())
            {
                foreach (S21DSet.StockRow vstock in Program.DSetTALRANIA.Stock)
                {
                    if (vstock.IsSyariah != "1")
                    {
                        GridEXFormatCondition criteria = new GridEXFormatCondition();
                        criteria.Column = thegrid.GridEX1.RootTable.Columns[theCol];
                        criteria.ConditionOperator = ConditionOperator.Equal;
                        criteria.TargetColumn = thegrid.GridEX1.RootTable.Columns[theCol];
                        criteria.Value1 = vstock.StockID;
                        criteria.FormatStyle.FontStrikeout = TriState.True;
                        criteria.FormatStyle.FontBold = TriState.False;

                        thegrid.GridEX1.RootTable.FormatConditions.Add(criteria);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the PIN logon frame with the upper-cased user ID. The connected check is on
        /// AllComm, while the frame goes through RTradeComm. True only means the frame was sent,
        /// not that the PIN was accepted.
        /// </summary>
        public Boolean RequestLoginPIN(string txtPin)
        {
            if (txtPin == "")
            {
                MessageBox.Show("Pin cannot be Empty");
                return false;
            }
            if (!Program.AllComm.Connected)
            {
                MessageBox.Show("You are disconnected from the server");
                return false;
            }

            RTLogOnPin TheLogOn = new RTLogOnPin();
            TheLogOn.UserId = Program.DSetTALRANIA.LoginData.UserId.ToUpper();
            TheLogOn.PIN = txtPin;

            RemoteTradingFraming rtFrame = new RemoteTradingFraming();
            Program.RTradeComm.ClientSocket.SendDataRT(rtFrame.CreateFrame(TheLogOn));
            return true;
        }

        private void DSetTALRANIA_OnLogPinDenied(object sender, RTLogOnPinDeniedEventArgs e)
        {
            if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() != e.Data.UserId.ToUpper())
            {
                return;
            }
        }

        /// <summary>
        /// Events for other users are ignored; the user IDs are compared without regard to case,
        /// and LogPinSucess runs only for the logged-in user.
        /// </summary>
        private void DSetTALRANIA_OnLogPinAccepted(object sender, RTLogOnPinEventArgs e)
        {
            if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() != e.Data.UserId.ToUpper())
            {
                return;
            }
            LogPinSucess();
        }

        /// <summary>
        /// Shows a message and sends nothing for an empty client ID or when AllComm is
        /// disconnected; otherwise it sends a current ratio request frame through RTradeComm.
        /// </summary>
        public void RequestCurrentRatio(String ClientID)
        {
            if (string.IsNullOrEmpty(ClientID))
            {
                MessageBox.Show("ClientID cannot be Empty");
                return;
            }
            if (!Program.AllComm.Connected)
            {
                MessageBox.Show("You are disconnected from the server");
                return;
            }

            RTCurrentRatioRequest CurrentRatioRequest = new RTCurrentRatioRequest();
            CurrentRatioRequest.ClientID = ClientID;

            RemoteTradingFraming rtFrame = new RemoteTradingFraming();
            Program.RTradeComm.ClientSocket.SendDataRT(rtFrame.CreateFrame(CurrentRatioRequest));
        }
    }
}
