namespace TALRANIA.Net.CustomizedControl {
    using System.Windows.Forms;
    using TALRANIA.LayoutTools;
    using System;
    using Janus.Windows.GridEX;
    using System.Drawing;
    using TALRANIA.Net.Data;
    using System.ComponentModel;

    public class OrderBook : UserControl
    {
        private S21DSet dsMarketInfo = new S21DSet();
        private BindingSource _bsource;
        private BindingSource _qbsource;
        private BindingSource QuoteBS = new BindingSource();
        private FormChild.GridMenu gridM = new FormChild.GridMenu();
        private string _stockcode;
        private string _BoardID;

        string orderBookLayout;
        string quoteLayout;
        string quoteNewLayout;
        string quoteAddLayout;

        string lastStockId = "";
        double LotSize;

        private IContainer components;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainerQuote;
        private GridEXAdv gridEXAdvOrderBook;
        private GridEXAdv gridEXQuoteNew;
        private GridEXAdv gridEXQuote;
        private SplitContainer splitContainer1;
        private GridEXAdv gridEXQuoteAdd;

        public OrderBook()
        {
            InitializeComponent();
        }

        public void DestroyEvents()
        {
            Program.IqpInfoComm.DeinterestingOnQuote(lastStockId);
            Program.DSetTALRANIA.OnQuoteDataChanged -= new EventHandler<QuoteDataEventArgs>(DSetTALRANIA_OnQuoteDataChanged);
            Program.DSetTALRANIA.OnBestQuoteDataChanged -= new EventHandler<BestQuoteEventArgs>(DSetTALRANIA_OnBestQuoteDataChanged);
        }

        #region Attrs
        [Category("Layouts"), Description("Filename of GXL file used to define OrderBook Grid layout.")]
        public string OrderBookLayout
        {
            set
            {
                if (!System.IO.File.Exists(value))
                {
                    return;
                }
                using (System.IO.FileStream loadStream = new System.IO.FileStream(value, System.IO.FileMode.Open))
                {
                    GridEXAdvOrderBook.GridEXObject.LoadLayoutFile(loadStream);
                    orderBookLayout = value;
                }
            }
        }


        [Category("Layouts"), Description("Filename of GXL file used to define Quote-1 Grid layout.")]
        public string OrderBookQuoteLayout
        {
            set
            {
                if (!System.IO.File.Exists(value))
                {
                    return;
                }
                using (System.IO.FileStream loadStream = new System.IO.FileStream(value, System.IO.FileMode.Open))
                {
                    GridEXQuote.GridEXObject.LoadLayoutFile(loadStream);
                    splitContainer2.SplitterDistance =
                        GridEXQuote.GridEXObject.Size.Height;
                    quoteLayout = value;
                }
            }
        }

        [Category("Layouts"), Description("Filename of GXL file used to define Quote-2 Grid layout.")]
        public string OrderBookQuoteNewLayout
        {
            set
            {
                if (!System.IO.File.Exists(value))
                {
                    return;
                }
                using (System.IO.FileStream loadStream = new System.IO.FileStream(value, System.IO.FileMode.Open))
                {
                    GridEXQuoteNew.GridEXObject.LoadLayoutFile(loadStream);
                    quoteNewLayout = value;
                }
            }
        }

        [Category("Layouts"), Description("Filename of GXL file used to define Quote-3 Grid layout.")]
        public string OrderBookQuoteAddLayout
        {
            set
            {
                if (!System.IO.File.Exists(value))
                {
                    return;
                }
                using (System.IO.FileStream loadStream = new System.IO.FileStream(value, System.IO.FileMode.Open))
                {
                    gridEXQuoteAdd.GridEXObject.LoadLayoutFile(loadStream);
                    quoteAddLayout = value;
                }
            }
        }

        [DefaultValue(""), Category("Data"), AttributeProvider(typeof(IListSource))]
        public BindingSource QuoteDataSource
        {
            get { return _qbsource; }
            set
            {
                if (value == null) return;
                if (value.GetType() != typeof(BindingSource)) return;
                _qbsource = value;
                GridEXQuote.GridEXObject.DataSource = value;
                GridEXQuoteNew.GridEXObject.DataSource = value;
                gridEXQuoteAdd.GridEXObject.DataSource = value;
            }
        }

        [Category("Data")]
        public string StockCode
        {
            get { return _stockcode; }
            set
            {
                if (GridEXQuote.GridEXObject.RootTable == null) return;
                if (GridEXQuoteNew.GridEXObject.RootTable == null) return;
                if (gridEXQuoteAdd.GridEXObject.RootTable == null) return;

                _stockcode = value;


                GetData(value);

                GridEXFilterCondition myglr1 = new GridEXFilterCondition(GridEXQuote.GridEXObject.RootTable.Columns[0],
                ConditionOperator.Equal, value);
                GridEXQuote.GridEXObject.RootTable.FilterCondition = myglr1;
                GridEXQuote.GridEXObject.Refetch();

                GridEXQuote.GridEXObject.RootTable.Columns["LastStockID"].Caption = value;

                GridEXFilterCondition myglr2 = new GridEXFilterCondition(GridEXQuoteNew.GridEXObject.RootTable.Columns[0],
                ConditionOperator.Equal, value);
                GridEXQuoteNew.GridEXObject.RootTable.FilterCondition = myglr2;

                GridEXFilterCondition myglr3 = new GridEXFilterCondition(gridEXQuoteAdd.GridEXObject.RootTable.Columns[0],
                ConditionOperator.Equal, value);
                gridEXQuoteAdd.GridEXObject.RootTable.FilterCondition = myglr3;
                GridEXQuoteNew.GridEXObject.Refetch();



            }
        }

        [Category("Data")]
        public string BoardID
        {
            get { return _BoardID; }
            set
            {
                _BoardID = value;
            }
        }

        [Category("Data")]
        public string SellPrice
        {
            get
            {
                if (GridEXAdvOrderBook.GridEXObject.SelectedItems.Count == 0)
                {
                    return "0";
                }
                GridEXRow row = GridEXAdvOrderBook.GridEXObject.SelectedItems[0].GetRow();
                if (row == null)
                {
                    return "0";
                }
                GridEXCell cell = row.Cells["OfferPrice"];
                if (cell == null)
                {
                    return "0";
                }
                return cell.Text;
            }
        }

        [Category("Data")]
        public string BuyPrice
        {
            get
            {
                if (GridEXAdvOrderBook.GridEXObject.SelectedItems.Count == 0)
                {
                    return "0";
                }
                GridEXRow row = GridEXAdvOrderBook.GridEXObject.SelectedItems[0].GetRow();
                if (row == null)
                {
                    return "0";
                }
                GridEXCell cell = row.Cells["BidPrice"];
                if (cell == null)
                {
                    return "0";
                }
                return cell.Text;
            }
        }

        [Category("Data")]
        public string SelectedPrice
        {
            get
            {
                try
                {
                    if (GridEXAdvOrderBook.GridEXObject.SelectedItems.Count == 0)
                    {
                        return "0";
                    }
                    GridEXRow row = GridEXAdvOrderBook.GridEXObject.SelectedItems[0].GetRow();
                    if (row == null || GridEXAdvOrderBook.GridEXObject.CurrentColumn == null)
                    {
                        return "0";
                    }
                    GridEXCell cell = null;
                    if (GridEXAdvOrderBook.GridEXObject.CurrentColumn.Index == row.Cells["BidPrice"].Column.Index ||
                        GridEXAdvOrderBook.GridEXObject.CurrentColumn.Index == row.Cells["BidLot"].Column.Index)
                    {
                        cell = row.Cells["BidPrice"];
                    }
                    else if (GridEXAdvOrderBook.GridEXObject.CurrentColumn.Index == row.Cells["OfferPrice"].Column.Index ||
                        GridEXAdvOrderBook.GridEXObject.CurrentColumn.Index == row.Cells["OfferLot"].Column.Index)
                    {
                        cell = row.Cells["OfferPrice"];
                    }
                    if (cell == null)
                    {
                        return "0";
                    }
                    return cell.Text;
                }
                catch
                {
                    return "0";
                }
            }
        }
        #endregion

        #region Events
        private void OrderBook_Load(object sender, EventArgs e)
        {
            GridEXAdvOrderBook.GridEX1.ScrollBarWidth = 12;

            GridEXAdvOrderBook.GridEX1.CellUpdated += new ColumnActionEventHandler(GridEX1_CellUpdated);
            GridEXAdvOrderBook.GridEX1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEX1_MouseDown);
            GridEXAdvOrderBook.GridEX1.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.GridEX1_CellValueChanged);

            gridM.GridObject = GridEXAdvOrderBook;
            gridM.BoolRowFocusIndex = false;
            gridM.strBidPrice = "0";
            gridM.strOfferPrice = "0";
            gridM.StrColumnName = "StockCode";
            gridM.ShowBuyMenu = true;
            gridM.ShowSellMenu = true;
            gridM.BoolFromOrderBook = true;
            gridM.InsertGridMenu();


            QuoteBS.DataSource = dsMarketInfo;
            QuoteBS.DataMember = "Quote";
            QuoteDataSource = QuoteBS;


            Program.DSetTALRANIA.OnQuoteDataChanged += new EventHandler<QuoteDataEventArgs>(DSetTALRANIA_OnQuoteDataChanged);
            Program.DSetTALRANIA.OnBestQuoteDataChanged += new EventHandler<BestQuoteEventArgs>(DSetTALRANIA_OnBestQuoteDataChanged);
        }

        private void DSetTALRANIA_OnBestQuoteDataChanged(object sender, BestQuoteEventArgs e)
        {
            if (e.Code != lastStockId)
            {
                return;
            }

            var rows = (S21DSet.OrderBookRow[])Program.DSetTALRANIA.OrderBook.Select("StockCode='" + lastStockId + "'");
            if (rows == null || rows.Length == 0)
            {
                return;
            }
            DisplayData();
        }

        private void DSetTALRANIA_OnQuoteDataChanged(object sender, QuoteDataEventArgs e)
        {
            for (int i = 0; i < e.CodeList.Count; i++)
            {
                S21DSet.QuoteRow quo;
                if (e.CodeList[i] == lastStockId)
                {
                    quo = Program.DSetTALRANIA.Quote.FindByCode(lastStockId);
                    if (quo != null)
                    {
                        dsMarketInfo.Quote.Clear();
                        dsMarketInfo.Quote.ImportRow(quo);
                    }
                }

            }
        }

        /// <summary>
        /// Set Orderbook scroll bar width
        /// </summary>
        /// <param name="width">width</param>
        public void SetScrollBarWidth(int width)
        {
            GridEXAdvOrderBook.GridEX1.ScrollBarWidth = width;
        }

        private void GridEX1_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            gridM.StrCodeName = StockCode;
            gridM.strBidPrice = BuyPrice;
            gridM.strOfferPrice = SellPrice;
        }

        private void GridEX1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Select();
            this.Focus();

            gridM.StrCodeName = StockCode;
            gridM.strBidPrice = BuyPrice;
            gridM.strOfferPrice = SellPrice;
        }

        private void GridEX1_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            gridM.StrCodeName = StockCode;
            gridM.strBidPrice = BuyPrice;
            gridM.strOfferPrice = SellPrice;
        }


        public void SaveLayout()
        {
            try
            {
                using (System.IO.FileStream saveStream = new System.IO.FileStream(orderBookLayout, System.IO.FileMode.Create))
                {
                    GridEXAdvOrderBook.GridEXObject.SaveLayoutFile(saveStream);
                }

                using (System.IO.FileStream saveStream = new System.IO.FileStream(quoteLayout, System.IO.FileMode.Create))
                {
                    GridEXQuote.GridEXObject.Size =
                        new Size(GridEXQuote.GridEXObject.Size.Width, splitContainer2.SplitterDistance);
                    GridEXQuote.GridEXObject.SaveLayoutFile(saveStream);
                }

                using (System.IO.FileStream saveStream = new System.IO.FileStream(quoteNewLayout, System.IO.FileMode.Create))
                {
                    GridEXQuoteNew.GridEXObject.SaveLayoutFile(saveStream);
                }

                using (System.IO.FileStream saveStream = new System.IO.FileStream(quoteAddLayout, System.IO.FileMode.Create))
                {
                    gridEXQuoteAdd.GridEXObject.SaveLayoutFile(saveStream);
                }
            }
            catch
            {
            }
        }

        public class OrdBook
        {
            public string Freq { get; set; }
            public double Lot { get; set; }
            public double Price { get; set; }

            public OrdBook()
            {
            }
        }

        public void DisplayData()
        {
            ClearData();

            System.Collections.Generic.List<OrdBook> BuyValue = new System.Collections.Generic.List<OrdBook>();
            System.Collections.Generic.List<OrdBook> SellValue = new System.Collections.Generic.List<OrdBook>();

            BuyValue.Clear();
            SellValue.Clear();
            var rows = (S21DSet.OrderBookRow[])Program.DSetTALRANIA.OrderBook.Select("StockCode='" + lastStockId + "'");
            if (rows == null || rows.Length == 0)
            {
                return;
            }
            Double closePrice = 0;
            var row_quote = Program.DSetTALRANIA.Quote.FindByCode(lastStockId);
            if (row_quote != null)
            {
                closePrice = row_quote.ClosePrice;
            }

            foreach (var row in rows)
            {
                double Number = Program.DSetTALRANIA.doubletryparse(row.Number);
                double Lot = Program.DSetTALRANIA.doubletryparse(row.Lot);
                double Price = Program.DSetTALRANIA.doubletryparse(row.Price);

                if (!Number.Equals(0) && !Lot.Equals(0) && !Price.Equals(0))
                {
                    OrdBook _list = new OrdBook
                    {
                        Freq = Number.ToString("N0"),
                        Lot = Lot,
                        Price = Price
                    };
                    if (this.BoardID == "NG")
                    {
                        _list.Lot = Lot * Program.DSetTALRANIA.getLotSize(lastStockId);
                    }

                    if (row.BuySell == "B")
                    {
                        BuyValue.Add(_list);
                    }
                    else if (row.BuySell == "S")
                    {
                        SellValue.Add(_list);
                    }
                }
            }

            int newObCount = BuyValue.Count > SellValue.Count ? BuyValue.Count : SellValue.Count;

            if (newObCount < GridEXAdvOrderBook.GridEXObject.RowCount)
            {
                newObCount = GridEXAdvOrderBook.GridEXObject.RowCount;
            }

            //Clear all Value
            GridEXAdvOrderBook.GridEXObject.DataSource = null;
            GridEXAdvOrderBook.GridEXObject.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            for (int i = 0; i < GridEXAdvOrderBook.GridEXObject.RootTable.Columns.Count; i++)
            {
                GridEXAdvOrderBook.GridEXObject.RootTable.Columns[i].BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Unbound;
            }

            for (int i = 0; i < newObCount; i++)
            {
                GridEXRow e;
                if (GridEXAdvOrderBook.GridEXObject.RowCount < i + 1)
                {
                    e = GridEXAdvOrderBook.GridEXObject.AddItem();
                }
                else
                {
                    e = GridEXAdvOrderBook.GridEXObject.GetRow(i);
                }

                e.BeginEdit();
                if (BuyValue.Count > i)
                {
                    e.Cells["BidNumber"].Value = BuyValue[i].Freq;
                    e.Cells["BidLot"].Value = BuyValue[i].Lot;
                    e.Cells["BidPrice"].Value = BuyValue[i].Price.ToString("N0");
                    e.Cells["BidPriceFix"].Value = BuyValue[i].Price;
                }
                if (SellValue.Count > i)
                {
                    e.Cells["OfferPriceFix"].Value = SellValue[i].Price;
                    e.Cells["OfferPrice"].Value = SellValue[i].Price.ToString("N0");
                    e.Cells["OfferLot"].Value = SellValue[i].Lot;
                    e.Cells["OfferNumber"].Value = SellValue[i].Freq;
                }
                e.Cells["PivotPrice"].Value = closePrice;
                e.EndEdit();
            }
        }

        public void ClearData()
        {
            this.GridEXAdvOrderBook.GridEXObject.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            this.GridEXAdvOrderBook.GridEXObject.ClearItems();
        }

        private void gridEXQuoteNew_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        private void gridEXAdvOrderBook_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);

            gridM.GridObject = GridEXAdvOrderBook;
            gridM.StrCodeName = StockCode;
            gridM.gridDblClick("Form008", 8);
        }



        private void GetData(string StockID)
        {
            var quo = Program.DSetTALRANIA.Quote.FindByCode(lastStockId);
            if (quo != null)
            {
                dsMarketInfo.Quote.Clear();
                dsMarketInfo.Quote.ImportRow(quo);
            }

            if (lastStockId != StockID.Replace("'", ""))
            {
                Program.IqpInfoComm.DeinterestingOnQuote(lastStockId);

                lastStockId = StockID.Replace("'", "");

                LotSize = Program.DSetTALRANIA.getLotSize(lastStockId);
                Program.IqpInfoComm.InterestingOnQuote(lastStockId);
                Program.AppFrmMain.send_quote_request(lastStockId);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainerQuote = new System.Windows.Forms.SplitContainer();
            this.gridEXQuote = new TALRANIA.LayoutTools.GridEXAdv();
            this.gridEXQuoteNew = new TALRANIA.LayoutTools.GridEXAdv();
            this.gridEXAdvOrderBook = new TALRANIA.LayoutTools.GridEXAdv();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridEXQuoteAdd = new TALRANIA.LayoutTools.GridEXAdv();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainerQuote.Panel1.SuspendLayout();
            this.splitContainerQuote.Panel2.SuspendLayout();
            this.splitContainerQuote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXQuote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXQuoteNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXAdvOrderBook)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXQuoteAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 1);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainer2.Panel1MinSize = 55;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gridEXAdvOrderBook);
            this.splitContainer2.Size = new System.Drawing.Size(276, 229);
            this.splitContainer2.SplitterDistance = 55;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 4;
            // 
            // splitContainerQuote
            // 
            this.splitContainerQuote.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerQuote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerQuote.Location = new System.Drawing.Point(0, 0);
            this.splitContainerQuote.Name = "splitContainerQuote";
            // 
            // splitContainerQuote.Panel1
            // 
            this.splitContainerQuote.Panel1.Controls.Add(this.gridEXQuote);
            // 
            // splitContainerQuote.Panel2
            // 
            this.splitContainerQuote.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainerQuote.Panel2.Controls.Add(this.gridEXQuoteNew);
            this.splitContainerQuote.Size = new System.Drawing.Size(171, 55);
            this.splitContainerQuote.SplitterDistance = 82;
            this.splitContainerQuote.SplitterWidth = 1;
            this.splitContainerQuote.TabIndex = 3;
            // 
            // gridEXQuote
            // 
            this.gridEXQuote.AppFontFamily = null;
            this.gridEXQuote.DataSource = null;
            this.gridEXQuote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXQuote.Location = new System.Drawing.Point(0, 0);
            this.gridEXQuote.Name = "gridEXQuote";
            this.gridEXQuote.RepositoryManager = null;
            this.gridEXQuote.Size = new System.Drawing.Size(82, 55);
            this.gridEXQuote.TabIndex = 1;
            // 
            // gridEXQuoteNew
            // 
            this.gridEXQuoteNew.AppFontFamily = null;
            this.gridEXQuoteNew.DataSource = null;
            this.gridEXQuoteNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXQuoteNew.Location = new System.Drawing.Point(0, 0);
            this.gridEXQuoteNew.Name = "gridEXQuoteNew";
            this.gridEXQuoteNew.RepositoryManager = null;
            this.gridEXQuoteNew.Size = new System.Drawing.Size(88, 55);
            this.gridEXQuoteNew.TabIndex = 6;
            // 
            // gridEXAdvOrderBook
            // 
            this.gridEXAdvOrderBook.AppFontFamily = null;
            this.gridEXAdvOrderBook.DataSource = null;
            this.gridEXAdvOrderBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXAdvOrderBook.Location = new System.Drawing.Point(0, 0);
            this.gridEXAdvOrderBook.Name = "gridEXAdvOrderBook";
            this.gridEXAdvOrderBook.RepositoryManager = null;
            this.gridEXAdvOrderBook.Size = new System.Drawing.Size(276, 173);
            this.gridEXAdvOrderBook.TabIndex = 4;
            this.gridEXAdvOrderBook.DoubleClick += new System.EventHandler(this.gridEXAdvOrderBook_DoubleClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainerQuote);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridEXQuoteAdd);
            this.splitContainer1.Size = new System.Drawing.Size(276, 55);
            this.splitContainer1.SplitterDistance = 171;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 4;
            // 
            // gridEXQuoteAdd
            // 
            this.gridEXQuoteAdd.AppFontFamily = null;
            this.gridEXQuoteAdd.DataSource = null;
            this.gridEXQuoteAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXQuoteAdd.Location = new System.Drawing.Point(0, 0);
            this.gridEXQuoteAdd.Name = "gridEXQuoteAdd";
            this.gridEXQuoteAdd.RepositoryManager = null;
            this.gridEXQuoteAdd.Size = new System.Drawing.Size(104, 55);
            this.gridEXQuoteAdd.TabIndex = 0;
            // 
            // OrderBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.splitContainer2);
            this.Name = "OrderBook";
            this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Size = new System.Drawing.Size(276, 231);
            this.Load += new System.EventHandler(this.OrderBook_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainerQuote.Panel1.ResumeLayout(false);
            this.splitContainerQuote.Panel2.ResumeLayout(false);
            this.splitContainerQuote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXQuote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXQuoteNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXAdvOrderBook)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXQuoteAdd)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// OrderBookGrid formatted with numbered layout.
        /// </summary>
        public GridEXAdv GridEXAdvOrderBook
        {
            get { return this.gridEXAdvOrderBook; }
        }
        /// <summary>
        /// Quote-1 GridEX
        /// </summary>
        public GridEXAdv GridEXQuote
        {
            get { return this.gridEXQuote; }
        }
        /// <summary>
        /// Quote-2 GridEX
        /// </summary>
        public GridEXAdv GridEXQuoteNew
        {
            get { return this.gridEXQuoteNew; }
        }
    }
}
