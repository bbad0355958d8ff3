/*
 * Shows a running list of live trades in a fixed-height grid that is used as a ring buffer. Load
 * subscribes to live-trade and client events and registers interest with the feed. Each incoming
 * batch, either passed directly through DSetTALRANIA_OnOneDataLiveTrade or drained from the shared
 * S21DSet.QueueTrade by processDataLiveTrade, is filtered against selectedStockCodes. Each kept
 * trade is then written over the row at liveTradeCursor, which wraps at a row count derived from
 * the grid height. The nested SelectStockCodes dialog edits that filter, and FormClosed undoes the
 * subscriptions and saves the grid layout.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TALRANIA.Net.Data;

using Janus.Windows.GridEX;
using System.Text;
using TALRANIA.ProtocolFraming.IqpFraming;
#endregion

namespace TALRANIA.Net.FormChild
{
    public class Form704 : FormChild
    {
        /// <summary>
        /// Index of the next grid row to overwrite. It advances once per written trade and is reset
        /// to 0 when it reaches liveTradeMax, so the newest trade replaces the oldest visible one.
        /// </summary>
        private int liveTradeCursor = 0;
        /// <summary>
        /// Number of rows the grid should hold, recomputed from the grid's client height by
        /// setRowCountProperly before every batch.
        /// </summary>
        private int liveTradeMax = 0;

        /// <summary>
        /// Stock codes to keep; when the array is empty every trade is shown. It is replaced only
        /// by the result of SelectStockCodes.Execute, which returns the previous array on Cancel.
        /// </summary>
        private string[] selectedStockCodes = new string[0];

        // x = f(y)
        // f(15.2) = 265 and f(31.2) = 521
        // x = slope(y-n) + h
        // x = slope(y) - slope(n) + h
        // what's slope ? slope = (521-265)/(31.2-15.2) = 16
        // we've found
        //    x = 16y - 16(15.2) + 265 or
        //    x = 16y - 243.2 + 265

        private const double n1 = 15.2;
        private const double h1 = 265;
        private const double n2 = 31.2;
        private const double h2 = 521;

        private System.ComponentModel.IContainer components;
        private TALRANIA.LayoutTools.GridEXAdv grdxLiveTrade;
        private System.Windows.Forms.Timer tmrProcess;

        private List<S21DSet.LiveTradeEventArgs> dataLive = new List<S21DSet.LiveTradeEventArgs>();
        /// <summary>
        /// Holds frames moved out of the shared S21DSet.QueueTrade so they can be written to the
        /// grid after the lock on that queue is released.
        /// </summary>
        private Queue<TradeFrameData> LocalQueue = new Queue<TradeFrameData>(64);

        public Form704()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The layout file is loaded before the appearance properties are set, so
        /// AlternatingColors, HideSelection and BoundMode below override whatever the layout
        /// stored. FileMode.Open throws if the layout file is absent, and that exception leaves
        /// Load before any event is subscribed. Unbound mode matches the way setRowCountProperly
        /// adds and deletes rows itself.
        /// </summary>
        private void frm704_Load(object sender, EventArgs e)
        {
            grdxLiveTrade.GridEX1.ScrollBarWidth = 12;
            using (FileStream Layout = new FileStream(Program.LayoutsPath+Properties.Settings.Default.LiveTrade_FileSetting, FileMode.Open))
            {
                grdxLiveTrade.GridEXObject.LoadLayoutFile(Layout);
            }
            grdxLiveTrade.GridEXObject.AlternatingColors = false;
            grdxLiveTrade.GridEXObject.HideSelection = HideSelection.Always;
            grdxLiveTrade.GridEXObject.BoundMode = BoundMode.Unbound;

            // Subscribed here and removed in frm704_FormClosed; the handlers can run on another
            // thread, which is why DSetTALRANIA_OnOneDataLiveTrade marshals itself to the UI
            // thread.
            Program.DSetTALRANIA.OnOneDataLiveTrade += new EventHandler<S21DSet.LiveTradeEventArgs>(DSetTALRANIA_OnOneDataLiveTrade);
            Program.DSetTALRANIA.OnAllClientLastData += new EventHandler<EventArgs>(DSetTALRANIA_OnAllClientLastData);

            // Paired with DeinterestingOnLiveTrade in frm704_FormClosed.
            Program.IqpInfoComm.InterestingOnLiveTrade();
            gridM.StrColumnName = "Code";
            gridM.BoolRowFocusIndex = true;
            gridM.GridObject = grdxLiveTrade;
            grdxLiveTrade.GridEX1.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            // Adds a "Select Stocks" entry to the grid's existing context menu; it opens the
            // filter dialog through tsItem_Click.
            grdxLiveTrade.GridEX1.ContextMenuStrip.Items.Add("Select Stocks").Click += tsItem_Click;
            // Installs the colour rules after the layout is loaded, since DefaultLiveTrade first
            // clears any format conditions the layout carried.
            DefaultLiveTrade(grdxLiveTrade);


            // InitializeComponent enables tmrProcess, so it is switched off here; with the timer
            // off, trades reach the grid only through the OnOneDataLiveTrade event.
            tmrProcess.Enabled = false;
          
        }

        /// <summary>
        /// Runs when client data arrives. It looks up the logged-in user's client row and, when its
        /// ClientCategory contains "SYARIAH", asks the main form to strike the non-syariah stocks
        /// in the grid's Code column. When no row is found for the user, nothing happens.
        /// </summary>
        void DSetTALRANIA_OnAllClientLastData(object sender, EventArgs e)
        {
            S21DSet.ClientRow findrow = Program.DSetTALRANIA.Client.FindByClientID(Program.DSetTALRANIA.LoginData.UserId);
            if (findrow != null)
            {
                if (findrow.ClientCategory.Contains("SYARIAH"))
                {
                    Program.AppFrmMain.StrikeNonSyariahStock(grdxLiveTrade, "Code", false);
                }
            }
        }

        /// <summary>
        /// Finds the row under the mouse and, when its Code cell has text, places that code, the
        /// row's Price text and "BUY" on the shared clipboard slots for other input forms to pick
        /// up. A click outside any row yields a null row and returns early.
        /// </summary>
        private void GridEXObject_Click(object sender, EventArgs e)
        {
            int rowPosition = grdxLiveTrade.GridEXObject.RowPositionFromPoint();
            GridEXRow gridRow = grdxLiveTrade.GridEXObject.GetRow(rowPosition);
            if (gridRow == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(gridRow.Cells["Code"].Text))
            {
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.STOCK_INPUT, gridRow.Cells["Code"].Text);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.STOCK_INPUT_V2, gridRow.Cells["Price"].Text);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.STOCK_INPUT_V6, "BUY");
            }
        }

       

        /// <summary>
        /// Offers every StockID in the data set as a choice and keeps the dialog's result as the
        /// new filter. Cancelling keeps the old filter because Execute then hands back the array it
        /// was given.
        /// </summary>
        void tsItem_Click(object sender, EventArgs e)
        {
            string[] all = new string[Program.DSetTALRANIA.Stock.Count];
            for (int i=0; i<all.Length; i++)
            {
                all[i] = Program.DSetTALRANIA.Stock[i].StockID;
            }
            selectedStockCodes = SelectStockCodes.Execute(all, selectedStockCodes);
        }

        /// <summary>
        /// Delegate matching DSetTALRANIA_OnOneDataLiveTrade so the handler can pass itself to
        /// Invoke.
        /// </summary>
        delegate void onLiveTradeDataInvoke(object sender, S21DSet.LiveTradeEventArgs e);
        /// <summary>
        /// When raised on a worker thread, Invoke re-runs this same method on the UI thread, where
        /// InvokeRequired is false, and blocks the caller until that run finishes. Any exception,
        /// including one from Invoke on a closing form, is swallowed here. A null e is ignored.
        /// </summary>
        private void DSetTALRANIA_OnOneDataLiveTrade(object sender, S21DSet.LiveTradeEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new onLiveTradeDataInvoke(DSetTALRANIA_OnOneDataLiveTrade), new object[] { sender, e });
                    return;
                }
                if (e == null)
                {
                    return;
                }
                processDataLiveTrade1(e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes one event's frames into the grid and runs on the UI thread. The row count is
        /// adjusted to the current height first, so liveTradeMax is current before the cursor is
        /// checked. The try wraps the whole loop, so a frame that fails to parse ends the batch and
        /// the frames after it are not shown.
        /// </summary>
        private void processDataLiveTrade1(S21DSet.LiveTradeEventArgs e)
        {
            try
            {
                setRowCountProperly();
                int frameCount = e.FrameCount;

                for (int i = 0; i < frameCount; i++)
                {
                    // Linear search of the filter; a frame whose Code matches no entry is skipped
                    // without moving the cursor.
                    if (selectedStockCodes.Length > 0)
                    {
                        bool ignore = true;
                        for (int j = 0; j < this.selectedStockCodes.Length; j++)
                        {
                            if (e.FrameData[i].Code == this.selectedStockCodes[j])
                            {
                                ignore = false;
                                break;
                            }
                        }
                        if (ignore)
                        {
                            continue;
                        }
                    }

                    // Wraps the cursor. For example, with liveTradeMax 31 the cursor runs 0..30,
                    // then the 32nd kept trade goes back to row 0.
                    if (liveTradeCursor >= liveTradeMax)
                    {
                        liveTradeCursor = 0;
                    }
                    grdxLiveTrade.GridEXObject.MoveTo(liveTradeCursor++);

                    GridEXRow gridRow = grdxLiveTrade.GridEXObject.GetRow();
                    gridRow.BeginEdit();
                    gridRow.Cells["Code"].Value = e.FrameData[i].Code;
                    gridRow.Cells["AveragePrice"].Value = e.FrameData[i].TradeData.AveragePrice;

                    gridRow.Cells["Buyer"].Value = e.FrameData[i].TradeData.Buyer;
                    gridRow.Cells["BuyerType"].Value = e.FrameData[i].TradeData.BuyerType;
                    gridRow.Cells["Change"].Value = e.FrameData[i].TradeData.Change;
                    gridRow.Cells["Date"].Value = e.FrameData[i].TradeData.Date;
                    // Price arrives as an integer string and is shown with thousand separators,
                    // for example "12500" becomes "12,500". A non-integer string throws and ends
                    // the batch.
                    gridRow.Cells["Price"].Value = int.Parse(e.FrameData[i].TradeData.Price).ToString("N0");
                    gridRow.Cells["Seller"].Value = e.FrameData[i].TradeData.Seller;
                    gridRow.Cells["SellerType"].Value = e.FrameData[i].TradeData.SellerType;
                    // Turns the feed's HHMMSS text into HH:MM:SS.
                    gridRow.Cells["Time"].Value = Form704.ParseIqpTime(e.FrameData[i].TradeData.Time);
                    gridRow.Cells["Number"].Value = e.FrameData[i].TradeData.TradeNumber;
                    // Shows volume in lots using integer division, for example 2500 shares with a
                    // lot size of 100 gives "25", and 2550 also gives "25". A lot size of 0 throws
                    // DivideByZeroException, which the catch swallows.
                    gridRow.Cells["Volume"].Value = (Int32.Parse(e.FrameData[i].TradeData.Volume) / Program.GetStockLotSize(e.FrameData[i].Code)).ToString("N0");

                    gridRow.EndEdit();
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Same grid update as processDataLiveTrade1, but it takes frames from the shared static
        /// S21DSet.QueueTrade. The queue count is read once before locking, and only that many
        /// frames are moved out; frames added after the read stay queued for a later call.
        /// </summary>
        private void processDataLiveTrade()
        {
            int queueCount = S21DSet.QueueTrade.Count;

            if (queueCount <= 0)
            {
                return;
            }
            

            try
            {

                // The lock is held only while frames are moved into LocalQueue, so the grid work
                // below does not block producers of S21DSet.QueueTrade.
                lock (S21DSet.QueueTrade)
                {
                    TradeFrameData frameData = null;
                    for (int i = 0; i < queueCount; i++)
                    {
                        frameData = S21DSet.QueueTrade.Dequeue();

                        LocalQueue.Enqueue(frameData);
                    }
                }


                setRowCountProperly();


                for (int i = 0; i < queueCount; i++)
                {
                    TradeFrameData tradeFrameData = null;
                    // Guards against LocalQueue holding fewer frames than queueCount, for example
                    // if a previous call's loop stopped early.
                    if (LocalQueue.Count <= 0)
                    {
                        break;
                    }
                    tradeFrameData = LocalQueue.Dequeue();


                  
                    if (selectedStockCodes.Length > 0)
                    {
                        bool ignore = true;
                        for (int j = 0; j < this.selectedStockCodes.Length; j++)
                        {
                            if (tradeFrameData.Code == this.selectedStockCodes[j])
                            {
                                ignore = false;
                                break;
                            }
                        }
                        if (ignore)
                        {
                            continue;
                        }
                    }

                    if (liveTradeCursor >= liveTradeMax)
                    {
                        liveTradeCursor = 0;
                    }
                    grdxLiveTrade.GridEXObject.MoveTo(liveTradeCursor++);

                    GridEXRow gridRow = grdxLiveTrade.GridEXObject.GetRow();
                    gridRow.BeginEdit();
                    gridRow.Cells["Code"].Value = tradeFrameData.Code;
                    gridRow.Cells["AveragePrice"].Value = tradeFrameData.TradeData.AveragePrice;

                    gridRow.Cells["Buyer"].Value = tradeFrameData.TradeData.Buyer;
                    gridRow.Cells["BuyerType"].Value = tradeFrameData.TradeData.BuyerType;
                    gridRow.Cells["Change"].Value = tradeFrameData.TradeData.Change;
                    gridRow.Cells["Date"].Value = tradeFrameData.TradeData.Date;
                    gridRow.Cells["Price"].Value =  int.Parse(tradeFrameData.TradeData.Price).ToString("N0"); 
                    gridRow.Cells["Seller"].Value = tradeFrameData.TradeData.Seller;
                    gridRow.Cells["SellerType"].Value = tradeFrameData.TradeData.SellerType;
                    gridRow.Cells["Time"].Value = Form704.ParseIqpTime(tradeFrameData.TradeData.Time);
                    gridRow.Cells["Number"].Value = tradeFrameData.TradeData.TradeNumber;
                    gridRow.Cells["Volume"].Value = (Int32.Parse(tradeFrameData.TradeData.Volume) / Program.GetStockLotSize(tradeFrameData.Code)).ToString("N0");

                    gridRow.EndEdit();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a pixel height to a row count as height/16 + (n1 - h1/16). Here c = 15.2 - 16.5625
        /// = -1.3625, so a height of 265 gives 16.5625 - 1.3625 = 15.2, truncated to 15, and 521
        /// gives 32.5625 - 1.3625 = 31.2, truncated to 31. The cast truncates, so any height below
        /// 38 gives 0.
        /// </summary>
        private int calculateRowCount(int height)
        {
            double m = 0.0625;
            double c = n1 - (m * h1);
            return (int)((height * m) + c);
        }

        /// <summary>
        /// Makes the grid hold exactly liveTradeMax rows. It appends blank rows when the grid is
        /// too short, and when it is too long it moves to the last row and deletes the current row
        /// once per surplus row. Trades already shown in rows that remain are left in place.
        /// </summary>
        private void setRowCountProperly()
        {
            liveTradeMax = calculateRowCount(grdxLiveTrade.GridEXObject.ClientSize.Height);

            int rowCount = grdxLiveTrade.GridEXObject.RowCount;
            if (liveTradeMax > rowCount)
            {
                int difference = liveTradeMax - rowCount;
                for (int i = 0; i < difference; i++)
                {
                    grdxLiveTrade.GridEXObject.AddItem();
                }
            }
            else if (rowCount > liveTradeMax)
            {
                int difference = rowCount - liveTradeMax;

                grdxLiveTrade.GridEXObject.MoveLast();
                for (int i = 0; i < difference; i++)
                {
                    grdxLiveTrade.GridEXObject.GetRow().Delete();
                }
            }

        }

        // skip drawing rows whose change is "0"
        private void GridEXObject_DrawGridArea(object sender, DrawGridAreaEventArgs e)
        {
            if (e.Row.Cells["Change"].Value.ToString() == "0")
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Records this form as the most recently active one for the rest of the program.
        /// </summary>
        private void frm704_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// Escape only hides the form. Hiding does not raise FormClosed, so the event subscriptions
        /// and the live-trade interest stay active while the form is hidden.
        /// </summary>
        private void grdxLiveTrade_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Removing a new delegate instance works because delegates compare equal when they share
        /// target and method. The layout is written to LiveTrade.gxl under the layouts path, and
        /// FileMode.Create overwrites any existing file of that name.
        /// </summary>
        private void frm704_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DSetTALRANIA.OnOneDataLiveTrade -= new EventHandler<S21DSet.LiveTradeEventArgs>(DSetTALRANIA_OnOneDataLiveTrade);
            Program.DSetTALRANIA.OnAllClientLastData -= new EventHandler<EventArgs>(DSetTALRANIA_OnAllClientLastData);
            Program.IqpInfoComm.DeinterestingOnLiveTrade();

            string filename = "LiveTrade.gxl";
            try
            {
                FileStream fs = new FileStream(Program.LayoutsPath + filename, FileMode.Create);
                grdxLiveTrade.GridEXObject.SaveLayoutFile(fs);
                fs.Close();
            }
            catch (FileNotFoundException)
            {
                // tidak lakukan aksi apa-apa
                // karena FileNotFoundException hanya muncul ketika file dengan nama tersebut tidak ditemukan
            }
            catch (ArgumentException)
            {
                // tidak lakukan aksi apa-apa
                // karena ArgumentException hanya muncul ketika parameter input dari constructor FileStream salah
            }
            catch
            {
                // Any exception other than the two caught above propagates to the caller after the
                // event handlers have already been removed.
                throw;
            }
        }

        /// <summary>
        /// Inserts colons into a six-character time, for example "093015" becomes "09:30:15". Text
        /// shorter than six characters is returned unchanged, and characters past the sixth are
        /// dropped, so "0930151" also gives "09:30:15".
        /// </summary>
        private static string ParseIqpTime(string source)
        {
            if (source.Length < 6)
            {
                return source;
            }
            StringBuilder strBldrTime = new StringBuilder();
                strBldrTime.Append(source.Substring(0, 2));
                strBldrTime.Append(":");
                strBldrTime.Append(source.Substring(2, 2));
                strBldrTime.Append(":");
                strBldrTime.Append(source.Substring(4, 2));
           
            return strBldrTime.ToString();
        }

        /// <summary>
        /// Passes the double-click on to gridM with "Form008" and the StockSummary input target;
        /// what gets opened is decided there.
        /// </summary>
        private void grdxLiveTrade_DoubleClick(object sender, EventArgs e)
        {
            gridM.gridDblClick("Form008", (int)EnumClipboardTargetInput.StockSummary);
           
        }

        private void tmrProcess_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the grid's format conditions with fixed colour rules. Price, Volume, Change and
        /// Code are coloured by the Change column: greater than 0 is lime, text starting with "-"
        /// is red, and equal to 0 is yellow. Buyer and BuyerType turn yellow when BuyerType is "F"
        /// and silver when it is "D", and Seller and SellerType follow SellerType the same way.
        /// </summary>
        private void DefaultLiveTrade(TALRANIA.LayoutTools.GridEXAdv thegrid)
        {
            // Clearing first keeps repeated calls, or conditions loaded with the layout file, from
            // stacking up duplicate rules.
            thegrid.GridEX1.RootTable.FormatConditions.Clear();
            GridEXFormatCondition fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.GreaterThan;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Price"];
            fcName.Value1 = 0;
            fcName.FormatStyle.ForeColor = Color.Lime;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.BeginsWith;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Price"];
            fcName.Value1 = "-";
            fcName.FormatStyle.ForeColor = Color.Red;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Price"];
            fcName.Value1 = 0;
            fcName.FormatStyle.ForeColor = Color.Yellow;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["BuyerType"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["BuyerType"];
            fcName.Value1 = "F";
            fcName.FormatStyle.ForeColor = Color.Yellow;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["SellerType"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["SellerType"];
            fcName.Value1 = "F";
            fcName.FormatStyle.ForeColor = Color.Yellow;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["BuyerType"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Buyer"];
            fcName.Value1 = "F";
            fcName.FormatStyle.ForeColor = Color.Yellow;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);


            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["SellerType"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Seller"];
            fcName.Value1 = "F";
            fcName.FormatStyle.ForeColor = Color.Yellow;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["BuyerType"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["BuyerType"];
            fcName.Value1 = "D";
            fcName.FormatStyle.ForeColor = Color.Silver;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["SellerType"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["SellerType"];
            fcName.Value1 = "D";
            fcName.FormatStyle.ForeColor = Color.Silver;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["BuyerType"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Buyer"];
            fcName.Value1 = "D";
            fcName.FormatStyle.ForeColor = Color.Silver;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);


            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["SellerType"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Seller"];
            fcName.Value1 = "D";
            fcName.FormatStyle.ForeColor = Color.Silver;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);


            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.GreaterThan;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Volume"];
            fcName.Value1 = 0;
            fcName.FormatStyle.ForeColor = Color.Lime;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.BeginsWith;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Volume"];
            fcName.Value1 = "-";
            fcName.FormatStyle.ForeColor = Color.Red;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Volume"];
            fcName.Value1 = 0;
            fcName.FormatStyle.ForeColor = Color.Yellow;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);


            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.GreaterThan;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.Value1 = 0;
            fcName.FormatStyle.ForeColor = Color.Lime;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.BeginsWith;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.Value1 = "-";
            fcName.FormatStyle.ForeColor = Color.Red;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.Value1 = 0;
            fcName.FormatStyle.ForeColor = Color.Yellow;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);


            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.GreaterThan;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Code"];
            fcName.Value1 = 0;
            fcName.FormatStyle.ForeColor = Color.Lime;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.BeginsWith;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Code"];
            fcName.Value1 = "-";
            fcName.FormatStyle.ForeColor = Color.Red;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);

            fcName = new GridEXFormatCondition();
            fcName.Column = thegrid.GridEX1.RootTable.Columns["Change"];
            fcName.ConditionOperator = Janus.Windows.GridEX.ConditionOperator.Equal;
            fcName.TargetColumn = thegrid.GridEX1.RootTable.Columns["Code"];
            fcName.Value1 = 0;
            fcName.FormatStyle.ForeColor = Color.Yellow;
            thegrid.GridEX1.RootTable.FormatConditions.Add(fcName);
        }

        /// <summary>
        /// Disposes the designer-created components, which include tmrProcess, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A grid client height of 521, the size set here, would give 31 rows in calculateRowCount.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdxLiveTrade = new TALRANIA.LayoutTools.GridEXAdv();
            this.tmrProcess = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdxLiveTrade)).BeginInit();
            this.SuspendLayout();
            // 
            // grdxLiveTrade
            // 
            this.grdxLiveTrade.AppFontFamily = null;
            this.grdxLiveTrade.DataSource = null;
            this.grdxLiveTrade.Dock = DockStyle.Fill;
            this.grdxLiveTrade.Location = new Point(0, 0);
            this.grdxLiveTrade.Name = "grdxLiveTrade";
            this.grdxLiveTrade.RepositoryManager = null;
            this.grdxLiveTrade.Size = new Size(593, 521);
            this.grdxLiveTrade.TabIndex = 1;
            this.grdxLiveTrade.DoubleClick += new EventHandler(this.grdxLiveTrade_DoubleClick);
            // 
            // tmrProcess
            // 
            this.tmrProcess.Enabled = true;
            this.tmrProcess.Interval = 20;
            this.tmrProcess.Tick += new EventHandler(this.tmrProcess_Tick);
            // 
            // Form704
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.ActiveCaption;
            this.ClientSize = new Size(593, 521);
            this.Controls.Add(this.grdxLiveTrade);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form704";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Running Trade";
            this.Load += new EventHandler(this.frm704_Load);
            this.Activated += new EventHandler(this.frm704_Activated);
            this.FormClosed += new FormClosedEventHandler(this.frm704_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grdxLiveTrade)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Modal stock picker built once and reused. Its controls and form are static, so their
        /// state is shared by every Form704 instance and every call. Execute refills both lists on
        /// each call, so nothing chosen in an earlier call carries over except through the array
        /// passed back in.
        /// </summary>
        private class SelectStockCodes
        {
            private static Form frm = new Form();
            private static TableLayoutPanel tableLayoutPanel1 = new TableLayoutPanel();
            private static Panel panelControl = new Panel();
            private static Button buttonOk = new Button();
            private static Button buttonCancel = new Button();
            private static Button buttonRemove = new Button();
            private static Button buttonRemoveAll = new Button();
            private static Button buttonAdd = new Button();
            private static Panel panelControlAvailable = new Panel();
            private static ListBox listBoxAvailable = new ListBox();
            private static TextBox textBoxAvailable = new TextBox();
            private static Panel panelControlUsed = new Panel();
            private static ListBox listBoxUsed = new ListBox();

            /// <summary>
            /// Set on the first initialize call so the controls and event handlers are wired only
            /// once; wiring again would attach each Click handler twice.
            /// </summary>
            private static bool isInitialize = false;

            /// <summary>
            /// Builds a three-column layout: the available stocks with a search box on the left,
            /// the buttons in a fixed 80-pixel middle column, and the chosen stocks on the right.
            /// The OK and Cancel buttons close the dialog through their DialogResult values rather
            /// than through click handlers.
            /// </summary>
            private static void initialize()
            {
                if (isInitialize) { return;}
                isInitialize = true;

                tableLayoutPanel1.ColumnCount = 3;
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                tableLayoutPanel1.Controls.Add(panelControl, 1, 0);
                tableLayoutPanel1.Controls.Add(panelControlAvailable, 0, 0);
                tableLayoutPanel1.Controls.Add(panelControlUsed, 2, 0);
                tableLayoutPanel1.Dock = DockStyle.Fill;

                panelControl.Controls.Add(buttonOk);
                panelControl.Controls.Add(buttonCancel);
                panelControl.Controls.Add(buttonRemoveAll);
                panelControl.Controls.Add(buttonRemove);
                panelControl.Controls.Add(buttonAdd);
                panelControl.Dock = DockStyle.Fill;
                panelControl.Padding = new Padding(6);

                buttonOk.Dock = DockStyle.Bottom;
                buttonOk.Text = "OK";
                buttonOk.DialogResult = DialogResult.OK;

                buttonCancel.Dock = DockStyle.Bottom;
                buttonCancel.Text = "Cancel";
                buttonCancel.DialogResult = DialogResult.Cancel;

                buttonRemove.Dock = DockStyle.Top;
                buttonRemove.Text = "<--";
                buttonRemove.Click += buttonRemove_Click;

                buttonRemoveAll.Dock = DockStyle.Top;
                buttonRemoveAll.Text = "<<<";
                buttonRemoveAll.Click += buttonRemoveAll_Click;

                buttonAdd.Dock = DockStyle.Top;
                buttonAdd.Text = "-->";
                buttonAdd.Click += buttonAdd_Click;

                panelControlAvailable.Controls.Add(textBoxAvailable);
                panelControlAvailable.Controls.Add(listBoxAvailable);
                panelControlAvailable.Dock = DockStyle.Fill;
                panelControlAvailable.Padding = new Padding(6);

                textBoxAvailable.Dock = DockStyle.Top;
                textBoxAvailable.Width = 50;
                textBoxAvailable.KeyPress += textBoxAvailable_KeyPress;

                listBoxAvailable.Dock = DockStyle.Bottom;
                listBoxAvailable.FormattingEnabled = true;
                listBoxAvailable.Height = 288;

                panelControlUsed.Controls.Add(listBoxUsed);
                panelControlUsed.Dock = DockStyle.Fill;
                panelControlUsed.Padding = new Padding(6);

                listBoxUsed.Dock = DockStyle.Fill;
                listBoxUsed.FormattingEnabled = true;

                frm.Controls.Add(tableLayoutPanel1);
                frm.ControlBox = false;
                frm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                frm.Text = "Choose Stock";
                frm.Height = 350;
                frm.StartPosition = FormStartPosition.CenterScreen;

                textBoxAvailable.Select();
            }

            /// <summary>
            /// Acts only on Enter ('\r') and only when at least four characters are typed. It
            /// removes apostrophes, uppercases the text, adds it to the chosen list and clears the
            /// box. For example, "bbca" becomes "BBCA". Unlike buttonAdd_Click, it does not check
            /// listBoxUsed for an existing entry first.
            /// </summary>
            private static void textBoxAvailable_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar!='\r')
                {
                    return;
                }
                if (textBoxAvailable.Text.Length < 4)
                {
                    return;
                }
                textBoxAvailable.Text = textBoxAvailable.Text.Replace("'", "");
                textBoxAvailable.Text = textBoxAvailable.Text.ToUpper();
                listBoxUsed.Items.Add(textBoxAvailable.Text);
                textBoxAvailable.Text = "";
            }

            private static void buttonRemoveAll_Click(object sender, System.EventArgs e)
            {
                listBoxUsed.Items.Clear();
            }

            /// <summary>
            /// Removes the selected chosen stock; with no selection it does nothing.
            /// </summary>
            static void buttonRemove_Click(object sender, EventArgs e)
            {
                if (listBoxUsed.SelectedItem == null) {return;}
                listBoxUsed.Items.Remove(listBoxUsed.SelectedItem);
            }

            /// <summary>
            /// Loads the available codes and the current filter into the two lists, sorting each
            /// after filling it, then shows the dialog modally. On OK it returns the chosen list in
            /// its sorted order as a new array, which can be empty and so clears the filter. Any
            /// other result returns alreadySelected itself.
            /// </summary>
            public static string[] Execute(string[] available, string[] alreadySelected)
            {
                string[] ret = null;
                // Must run before the lists are used, because the controls are wired and placed on
                // the form only on the first call.
                initialize();
                listBoxAvailable.Items.Clear();
                listBoxUsed.Items.Clear();

                for (int i = 0; i < available.Length; i++)
                {
                    listBoxAvailable.Items.Add(available[i]);
                }
                listBoxAvailable.Sorted = true;

                for (int i = 0; i < alreadySelected.Length; i++)
                {
                    listBoxUsed.Items.Add(alreadySelected[i]);
                }
                listBoxUsed.Sorted = true;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ret = new string[listBoxUsed.Items.Count];
                    for (int i = 0; i < ret.Length; i++)
                    {
                        ret[i] = (string)listBoxUsed.Items[i];
                    }
                    return ret;
                }
                else
                {
                    return alreadySelected;
                }
            }

            /// <summary>
            /// Copies the selected available stock to the chosen list, ignoring the click when
            /// nothing is selected or the stock is already chosen.
            /// </summary>
            private static void buttonAdd_Click(object sender, EventArgs e)
            {
                if (listBoxAvailable.SelectedItem == null) {return;}
                if (listBoxUsed.Items.Contains(listBoxAvailable.SelectedItem)) {return;}
                listBoxUsed.Items.Add(listBoxAvailable.SelectedItem);
            }
        }
    }
}
