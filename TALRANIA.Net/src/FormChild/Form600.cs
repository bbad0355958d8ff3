using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Order book of one stock: its bid and offer levels with its quote above them (OrderBook).
    /// Many copies may be open; Form600List holds the open Form600 windows in the order they opened.
    /// </summary>
    public partial class Form600 : FormChild
    {
        public static List<Form600> Form600List = new List<Form600>();

        private string stockId = "";
        private string selectedPrice = "0";
        private bool loaded;

        public Form600()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The stock shown. Set before the window loads, it is shown when it loads.
        /// </summary>
        public string StockId
        {
            get { return stockId; }
            set
            {
                cboStock.Text = value;
                ShowStock(value);
            }
        }

        /// <summary>
        /// The bid or offer price last clicked, "0" when none was; the order forms read it when they
        /// are activated after this window.
        /// </summary>
        public string SelectedPrice
        {
            get { return selectedPrice; }
        }

        private void Form600_Load(object sender, EventArgs e)
        {
            // Exact type: Form601 windows are not tiled as order books by the workspace.
            if (GetType() == typeof(Form600))
            {
                Form600List.Add(this);
            }
            cboStock.Items.AddRange(Program.AppFrmMain.ListStockID);
            orderBook1.OrderBookLayout = Program.LayoutsPath + Properties.Settings.Default.OrderBook_FileSetting;
            orderBook1.OrderBookQuoteLayout = Program.LayoutsPath + Properties.Settings.Default.OrderBookQuote_FileSetting;
            orderBook1.OrderBookQuoteNewLayout = Program.LayoutsPath + Properties.Settings.Default.OrderBookQuoteNew_FileSetting;
            orderBook1.OrderBookQuoteAddLayout = Program.LayoutsPath + "OrderBookQuoteAdd.gxl";
            orderBook1.GridEXAdvOrderBook.GridEX1.CurrentCellChanged += new EventHandler(GridEX1_CurrentCellChanged);
            loaded = true;
            ShowStock(cboStock.Text);
        }

        /// <summary>
        /// Moves the order-book subscription to the code and hands the code to the control, which
        /// subscribes its quote and asks for its book.
        /// </summary>
        protected virtual void ShowStock(string code)
        {
            code = (code ?? "").Trim().ToUpper();
            if (!loaded || code == stockId)
            {
                return;
            }
            if (stockId != "")
            {
                Program.IqpInfoComm.DeinterestingOnOrderBook(stockId);
            }
            stockId = code;
            selectedPrice = "0";
            if (code == "")
            {
                return;
            }
            Program.IqpInfoComm.InterestingOnOrderBook(code);
            orderBook1.StockCode = code;
        }

        private void cboStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowStock(cboStock.Text);
        }

        private void cboStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ShowStock(cboStock.Text);
            }
        }

        /// <summary>
        /// A click on a bid or offer price (or lot) makes it the selected price and puts it on the
        /// clipboard for the order forms.
        /// </summary>
        private void GridEX1_CurrentCellChanged(object sender, EventArgs e)
        {
            string price = orderBook1.SelectedPrice;
            if (price == "0")
            {
                return;
            }
            selectedPrice = price;
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.SelectedStock, stockId);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.SelectedPrice, price);
        }

        private void Form600_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void Form600_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form600List.Remove(this);
            if (stockId != "")
            {
                Program.IqpInfoComm.DeinterestingOnOrderBook(stockId);
            }
            orderBook1.SaveLayout();
            orderBook1.DestroyEvents();
        }
    }
}
