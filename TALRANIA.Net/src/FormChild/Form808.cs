/*
 * Lists the regular stocks that match the chosen radio button and keeps quote interest on only one
 * stock at a time, moving through the list in a loop. Picking a filter unsubscribes the current
 * stock, rebuilds both ListStock and the grid list, and subscribes to the first match. After that,
 * each quote-change event from the shared dataset may move the position on by one stock. The
 * form's handler is attached to that event on load and detached on close.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    public partial class Form808 : FormChild
    {
        /// <summary>
        /// Holds the same codes, in the same order, as quote1.ListData, since ProcessData fills
        /// both together.
        /// </summary>
        private List<string> ListStock = new List<string>();
        /// <summary>
        /// Index into ListStock of the stock that is currently subscribed.
        /// </summary>
        private int StockCounter = 0;
        /// <summary>
        /// Counts quote-change events since the last move; RequestData resets it to 1.
        /// </summary>
        private int Tick = 1;
        /// <summary>
        /// Position recorded at the last move, used to tell whether the position has stayed put.
        /// </summary>
        private int lastCounter;

        public Form808()
        {
            InitializeComponent();
        }

        private void frm808_Load(object sender, EventArgs e)
        {
            string FileName = Program.LayoutsPath + "AllStock.gxl";

            if (File.Exists(FileName))
            {
                quote1.QuoteLayout = FileName;
            }

            Program.DSetTALRANIA.OnQuoteDataChanged += DSetTALRANIA_OnQuoteDataChanged;          
        }
        /// <summary>
        /// Unsubscribes the current stock, steps to the next one with wrap-around, and subscribes
        /// to it. For example, with 3 stocks and StockCounter at 2, it goes to 3, which is greater
        /// than 2, so it becomes 0. With an empty list the counter ends at 0 and no call is made.
        /// </summary>
        private void RequestData()
        {
            DeInterestingOneStock();
            StockCounter++;

            if (StockCounter > ListStock.Count - 1)
            {
                StockCounter = 0;
            }
            GetOneMarketPrice();

            Tick = 1;
            lastCounter = StockCounter;
        }

        private void DSetTALRANIA_OnQuoteDataChanged(object sender, QuoteDataEventArgs e)
        {
            Tick++;
            // Tick reaches 3 on the second event after a move, so an unchanged position moves on
            // even if no update for its stock has arrived.
            if ((lastCounter == StockCounter) && (Tick > 2))
            {
                RequestData();
            }

            else if ((ListStock.Count > 0) && e.CodeList.Contains(ListStock[StockCounter]))
            {
                RequestData();
            }
        }

        /// <summary>
        /// Does nothing when the list is empty, the index is negative or the code is empty.
        /// </summary>
        private void DeInterestingOneStock()
        {
            if ((ListStock.Count <= 0) || (StockCounter < 0))
            {
                return;
            }

            string Code = ListStock[StockCounter];
            if (string.IsNullOrEmpty(Code))
            {
                return;
            }

            Program.IqpInfoComm.DeinterestingOnQuote(Code);
        }

        private void GetOneMarketPrice()
        {
            if ((ListStock.Count <= 0) || (StockCounter < 0))
            {
                return;
            }

            string Code = ListStock[StockCounter];
            if (string.IsNullOrEmpty(Code))
            {
                return;
            }

            Program.IqpInfoComm.InterestingOnQuote(Code);
            Program.AppFrmMain.send_Quote_Subscribtion(Code);
            Thread.Sleep(5);
        }


        private void frm808_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching keeps the shared dataset from calling this form's handler after the form
            // has closed.
            Program.DSetTALRANIA.OnQuoteDataChanged -= DSetTALRANIA_OnQuoteDataChanged;
        }

        private void frm808_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void ProcessData(string parameter)
        {
            // Drops interest in the stock being watched before its list is replaced, and resets
            // the position to the first entry.
            StockClear();

            // The parameter is a DataTable.Select filter expression on the Stock table.
            foreach (S21DSet.StockRow Stock in Program.DSetTALRANIA.Stock.Select(parameter))
            {
                quote1.ListData.Add(Stock.StockID);
                ListStock.Add(Stock.StockID);
            }

            // Subscribes only to the first match; later matches follow one at a time through
            // RequestData.
            GetOneMarketPrice();
        }

        private void StockClear()
        {
            // With an empty list there is nothing to unsubscribe, and the grid list is left
            // untouched.
            if (ListStock.Count <= 0)
            {
                return;
            }

            DeInterestingOneStock();

            ListStock.Clear();
            StockCounter = 0;

            quote1.ClearList();
        }

        private void rbMargin_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMargin.Checked)
            {
                // Unchecking the other buttons raises their handlers, but those do nothing because
                // each one tests its own Checked first.
                rbAll.Checked = false;
                rbShortSell.Checked = false;
                rbPreOpen.Checked = false;

                ProcessData("Margin = 1 and StockType='RG'");
            }
        }

        private void rbShortSell_CheckedChanged(object sender, EventArgs e)
        {
            if (rbShortSell.Checked)
            {
                rbAll.Checked = false;
                rbMargin.Checked = false;
                rbPreOpen.Checked = false;

                ProcessData("ShortSell = 1 and StockType='RG'");
            }
        }

        private void rbPreOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPreOpen.Checked)
            {
                rbAll.Checked = false;
                rbShortSell.Checked = false;
                rbMargin.Checked = false;

                ProcessData("PreOpening = 1 and StockType='RG'");
            }
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAll.Checked)
            {
                rbMargin.Checked = false;
                rbShortSell.Checked = false;
                rbPreOpen.Checked = false;

                ProcessData("StockType='RG'");
            }
        }


    }
}
