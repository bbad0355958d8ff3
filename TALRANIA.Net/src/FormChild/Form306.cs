/*
 * Shows two paged lists of open orders for one stock, bids in the left grid and offers in the
 * right, each fetched from the intraday server's OrderListByPage endpoint. Loading the form fills
 * the stock box, picks a default code and requests both lists. Code, Count and the two offsets
 * Start and StartSell are shared by every request, and the Prev and Next buttons change only their
 * own side's offset before fetching again. Requests are asynchronous POSTs whose callbacks, Result
 * and ResultSell, add the previous close to each order and bind the array to the matching grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    public class Form306 : FormChild
    {
        #region Declaration
        /// <summary>
        /// This is the stock code placed in request bodies. It is copied from the box only on load
        /// and on Request or Enter, so paging keeps using the last requested code even if the box
        /// text has since been edited.
        /// </summary>
        string Code = "";
        /// <summary>
        /// This is the bid-list offset. It starts at 0 and is not reset when a new stock is
        /// requested, so a new stock is fetched from the current page.
        /// </summary>
        int Start;
        /// <summary>
        /// This is the page size used for both lists and the step taken by the Prev and Next
        /// buttons.
        /// </summary>
        int Count = 200;
        /// <summary>
        /// This is the offer-list offset, kept apart from Start so the two grids page
        /// independently.
        /// </summary>
        int StartSell;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer SplitUpDown;
        private System.Windows.Forms.ComboBox cboStockID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRequest;
        private System.Windows.Forms.SplitContainer SplitContent;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnBidNext;
        private System.Windows.Forms.Button btnBidPrev;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOfferNext;
        private System.Windows.Forms.Button btnOfferPrev;
        private Janus.Windows.GridEX.GridEX theGrid;

        public Form306()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs once when the form loads and issues the first pair of requests.
        /// </summary>
        private void Form306_Load(object sender, EventArgs e)
        {
            // Only stocks of type 'RG' are offered, in ascending order of StockId, which matches
            // the board the requests ask for.
            S21DSet.StockRow[] dr = (S21DSet.StockRow[])Program.DSetTALRANIA.Stock.Select("StockType='RG'", "StockId ASC");
            for (int i=0; i < dr.Length; i++)
            {
                cboStockID.Items.Add(dr[i].StockID);
            }

            // The default code is set directly, so it skips the "-R" rule applied in
            // btnRequest_Click.
            cboStockID.Text = "AALI";
            Code = cboStockID.Text;
            RequestData();
        }
        
        private void Form306_Activated(object sender, EventArgs e)
        {
            // This records the form in a shared field on Program each time it gains focus.
            Program.LastActiveForm = this;
        }

        private void cboStockID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter takes the same path as the Request button, including the "-R" rule.
            if (e.KeyCode == Keys.Enter)
            {
                btnRequest_Click(sender, new EventArgs());
            }
        }

        private void btnRequest_Click(object sender, EventArgs e)
        {
            // Code is rebuilt from the box on every press, so the suffix is never added twice. For
            // example, "ABCD-R" in the box is sent as "ABCD-RTN" each time while the box still
            // shows "ABCD-R".
            Code = cboStockID.Text;
            // Codes containing "-R" get "TN" appended before they are sent; other codes are sent
            // exactly as typed.
            if(Code.Contains("-R"))
            {
                Code += "TN";
            }
            RequestData();
        }

        #region RequestDataBuy
        /// <summary>
        /// The bid and offer requests are started one after the other, and each reply fills its own
        /// grid whenever it arrives.
        /// </summary>
        void RequestData()
        {
            RequestDataBuy();
            RequestDataSell();
        }

        void RequestDataBuy()
        {
            // An empty stock box stops the request with a prompt before the grid is cleared.
            if (string.IsNullOrEmpty(cboStockID.Text))
            {
                MessageBox.Show("Please select StockID", "Alert :", MessageBoxButtons.OK);
                cboStockID.Focus();
                return;
            }
            // The grid is cleared before sending so that rows from the previous page or stock do
            // not stay visible while the reply is pending.
            theGrid.DataSource = null;
            try
            {
                // The offset and limit are sent as JSON strings; with Start at 400 and Count at
                // 200, the body asks for the bid orders from position 400 onward, 200 at most.
                string s = @"{""stockId"": """ + Code + @""",""board"": ""RG"",""orderVerb"": ""B"",""offset"": """ + Start + @""",""limit"": """ + Count + @""",""price"": ""0""}";
                // Each call creates its own request object, so repeated Next clicks start separate
                // requests, each one bound to Result.
                Intraday.HttpWebRequestState<Intraday.MarketOrder[]> hwr = new Intraday.HttpWebRequestState<Intraday.MarketOrder[]>();
                // The endpoint URL is Intraday.Server with "OrderListByPage" appended, and the
                // JSON body is sent as a POST.
                hwr.StartRequestJson(Intraday.Server + "OrderListByPage", Result, "POST", s);
            }
            catch { }
        }

        /// <summary>
        /// This is the callback for the bid request. A null reply leaves the grid as it is, which
        /// is empty because it was cleared before the request.
        /// </summary>
        void Result(Intraday.MarketOrder[] dt)
        {
            if (dt == null)
            {
                return;
            }
            // The previous close is read for the stock named in the box when the reply arrives and
            // copied onto every row, so both grids show it beside each order.
            double lastClose = Program.DSetTALRANIA.GetClosePrice(cboStockID.Text);
            foreach (Intraday.MarketOrder o in dt)
            {
                o.Close = lastClose;
            }

            // The array is bound as it is. The columns shown come from the "OrderListWithdraw"
            // layout that InitializeComponent loads from resources.
            theGrid.DataSource = dt;
        }
        #endregion

        #region RequestDataSell
        void RequestDataSell()
        {
            if (string.IsNullOrEmpty(cboStockID.Text))
            {
                MessageBox.Show("Please select StockID", "Alert :", MessageBoxButtons.OK);
                cboStockID.Focus();
                return;
            }
            gridEX1.DataSource = null;
            try
            {
                // This body is the same as the bid body except that orderVerb is "S" and the
                // offset comes from StartSell.
                string s = @"{""stockId"": """ + Code + @""",""board"": ""RG"",""orderVerb"": ""S"",""offset"": """ + StartSell + @""",""limit"": """ + Count + @""",""price"": ""0""}";
                Intraday.HttpWebRequestState<Intraday.MarketOrder[]> hwr = new Intraday.HttpWebRequestState<Intraday.MarketOrder[]>();
                hwr.StartRequestJson(Intraday.Server + "OrderListByPage", ResultSell, "POST", s);
            }
            catch { }
        }

        /// <summary>
        /// This is the callback for the offer request and mirrors Result, binding to the right-hand
        /// grid.
        /// </summary>
        void ResultSell(Intraday.MarketOrder[] dt)
        {
            if (dt == null)
            {
                return;
            }
            // The close is looked up by the box text rather than by Code. For a "-R" stock, the
            // lookup therefore uses the name without the "TN" suffix.
            double lastClose = Program.DSetTALRANIA.GetClosePrice(cboStockID.Text);
            foreach (Intraday.MarketOrder o in dt)
            {
                o.Close = lastClose;
            }

            // The right-hand grid is bound here, while the left-hand grid is left untouched.
            gridEX1.DataSource = dt;
        }
        #endregion

        private void btnBidPrev_Click(object sender, EventArgs e)
        {
            // Stepping back moves one page of Count rows, and the result is clamped at zero. From
            // 200 it goes to 0; from 150 it would reach -50 and is then set to 0.
            if (Start >= 1)
            {
                Start -= Count;
            }
            if (Start <= 0)
            {
                Start = 0;
            }
            RequestDataBuy();
        }

        /// <summary>
        /// Each click moves one page forward. Starting from 0, the offsets go to 200, then 400.
        /// </summary>
        private void btnBidNext_Click(object sender, EventArgs e)
        {
            // There is no upper bound here. Next keeps adding Count even past the last order, and
            // the server's answer for that offset is what gets shown.
            Start += Count;
            RequestDataBuy();
        }

        private void btnOfferPrev_Click(object sender, EventArgs e)
        {
            // This is the same clamp as the bid side but uses the separate offer offset, so each
            // list pages on its own.
            if (StartSell >= 1)
            {
                StartSell -= Count;
            }
            if (StartSell <= 0)
            {
                StartSell = 0;
            }
            RequestDataSell();
        }

        private void btnOfferNext_Click(object sender, EventArgs e)
        {
            // This step mirrors btnBidNext_Click. With Count at 200, StartSell goes from 0 to 200
            // on the first click and from 200 to 400 on the second.
            StartSell += Count;
            RequestDataSell();
        }
        
        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, and only when it
            // exists. The base form then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form306));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.SplitUpDown = new System.Windows.Forms.SplitContainer();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOfferNext = new System.Windows.Forms.Button();
            this.btnOfferPrev = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBidNext = new System.Windows.Forms.Button();
            this.btnBidPrev = new System.Windows.Forms.Button();
            this.cboStockID = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRequest = new System.Windows.Forms.Button();
            this.SplitContent = new System.Windows.Forms.SplitContainer();
            this.theGrid = new Janus.Windows.GridEX.GridEX();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.SplitUpDown.Panel1.SuspendLayout();
            this.SplitUpDown.Panel2.SuspendLayout();
            this.SplitUpDown.SuspendLayout();
            this.SplitContent.Panel1.SuspendLayout();
            this.SplitContent.Panel2.SuspendLayout();
            this.SplitContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.SuspendLayout();
            // 
            // SplitUpDown
            // 
            this.SplitUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitUpDown.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitUpDown.Location = new System.Drawing.Point(0, 0);
            this.SplitUpDown.Name = "SplitUpDown";
            this.SplitUpDown.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitUpDown.Panel1
            // 
            this.SplitUpDown.Panel1.BackColor = System.Drawing.Color.Black;
            this.SplitUpDown.Panel1.Controls.Add(this.label3);
            this.SplitUpDown.Panel1.Controls.Add(this.btnOfferNext);
            this.SplitUpDown.Panel1.Controls.Add(this.btnOfferPrev);
            this.SplitUpDown.Panel1.Controls.Add(this.label2);
            this.SplitUpDown.Panel1.Controls.Add(this.btnBidNext);
            this.SplitUpDown.Panel1.Controls.Add(this.btnBidPrev);
            this.SplitUpDown.Panel1.Controls.Add(this.cboStockID);
            this.SplitUpDown.Panel1.Controls.Add(this.label1);
            this.SplitUpDown.Panel1.Controls.Add(this.btnRequest);
            // 
            // SplitUpDown.Panel2
            // 
            this.SplitUpDown.Panel2.Controls.Add(this.SplitContent);
            this.SplitUpDown.Size = new System.Drawing.Size(911, 521);
            this.SplitUpDown.SplitterDistance = 70;
            this.SplitUpDown.SplitterWidth = 1;
            this.SplitUpDown.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(653, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Offer";
            // 
            // btnOfferNext
            // 
            this.btnOfferNext.Location = new System.Drawing.Point(722, 41);
            this.btnOfferNext.Name = "btnOfferNext";
            this.btnOfferNext.Size = new System.Drawing.Size(53, 23);
            this.btnOfferNext.TabIndex = 8;
            this.btnOfferNext.Text = "Next";
            this.btnOfferNext.UseVisualStyleBackColor = true;
            this.btnOfferNext.Click += new System.EventHandler(this.btnOfferNext_Click);
            // 
            // btnOfferPrev
            // 
            this.btnOfferPrev.Location = new System.Drawing.Point(584, 41);
            this.btnOfferPrev.Name = "btnOfferPrev";
            this.btnOfferPrev.Size = new System.Drawing.Size(53, 23);
            this.btnOfferPrev.TabIndex = 7;
            this.btnOfferPrev.Text = "Prev";
            this.btnOfferPrev.UseVisualStyleBackColor = true;
            this.btnOfferPrev.Click += new System.EventHandler(this.btnOfferPrev_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(194, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Bid";
            // 
            // btnBidNext
            // 
            this.btnBidNext.Location = new System.Drawing.Point(252, 42);
            this.btnBidNext.Name = "btnBidNext";
            this.btnBidNext.Size = new System.Drawing.Size(53, 23);
            this.btnBidNext.TabIndex = 5;
            this.btnBidNext.Text = "Next";
            this.btnBidNext.UseVisualStyleBackColor = true;
            this.btnBidNext.Click += new System.EventHandler(this.btnBidNext_Click);
            // 
            // btnBidPrev
            // 
            this.btnBidPrev.Location = new System.Drawing.Point(125, 42);
            this.btnBidPrev.Name = "btnBidPrev";
            this.btnBidPrev.Size = new System.Drawing.Size(53, 23);
            this.btnBidPrev.TabIndex = 4;
            this.btnBidPrev.Text = "Prev";
            this.btnBidPrev.UseVisualStyleBackColor = true;
            this.btnBidPrev.Click += new System.EventHandler(this.btnBidPrev_Click);
            // 
            // cboStockID
            // 
            this.cboStockID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStockID.FormattingEnabled = true;
            this.cboStockID.Location = new System.Drawing.Point(67, 11);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new System.Drawing.Size(78, 21);
            this.cboStockID.TabIndex = 3;
            this.cboStockID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStockID_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Coral;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Stock";
            // 
            // btnRequest
            // 
            this.btnRequest.Location = new System.Drawing.Point(154, 9);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size(60, 23);
            this.btnRequest.TabIndex = 0;
            this.btnRequest.Text = "Request";
            this.btnRequest.UseVisualStyleBackColor = true;
            this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
            // 
            // SplitContent
            // 
            this.SplitContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContent.Location = new System.Drawing.Point(0, 0);
            this.SplitContent.Name = "SplitContent";
            // 
            // SplitContent.Panel1
            // 
            this.SplitContent.Panel1.Controls.Add(this.theGrid);
            // 
            // SplitContent.Panel2
            // 
            this.SplitContent.Panel2.Controls.Add(this.gridEX1);
            this.SplitContent.Size = new System.Drawing.Size(911, 450);
            this.SplitContent.SplitterDistance = 453;
            this.SplitContent.SplitterWidth = 1;
            this.SplitContent.TabIndex = 0;
            // 
            // theGrid
            // 
            this.theGrid.AlternatingColors = true;
            this.theGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.theGrid.BackColor = System.Drawing.Color.Black;
            this.theGrid.CardCaptionFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.theGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.theGrid.FrozenColumns = 1;
            this.theGrid.GroupByBoxVisible = false;
            this.theGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            gridEXLayout1.IsCurrentLayout = true;
            gridEXLayout1.Key = "OrderListWithdraw";
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.theGrid.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridEXLayout1});
            this.theGrid.Location = new System.Drawing.Point(0, 0);
            this.theGrid.Name = "theGrid";
            this.theGrid.RowFormatStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.theGrid.SaveSettings = false;
            this.theGrid.Size = new System.Drawing.Size(453, 450);
            this.theGrid.TabIndex = 20;
            // 
            // gridEX1
            // 
            this.gridEX1.AlternatingColors = true;
            this.gridEX1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridEX1.BackColor = System.Drawing.Color.Black;
            this.gridEX1.CardCaptionFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridEX1.FrozenColumns = 1;
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            gridEXLayout2.IsCurrentLayout = true;
            gridEXLayout2.Key = "OrderListWithdraw";
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.gridEX1.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridEXLayout2});
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.RowFormatStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gridEX1.SaveSettings = false;
            this.gridEX1.Size = new System.Drawing.Size(457, 450);
            this.gridEX1.TabIndex = 19;
            //
            // Form306
            //
            this.AccessibleDescription = "ALL";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 521);
            this.Controls.Add(this.SplitUpDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form306";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order Detail";
            this.Load += new System.EventHandler(this.Form306_Load);
            this.Activated += new System.EventHandler(this.Form306_Activated);
            this.SplitUpDown.Panel1.ResumeLayout(false);
            this.SplitUpDown.Panel1.PerformLayout();
            this.SplitUpDown.Panel2.ResumeLayout(false);
            this.SplitUpDown.ResumeLayout(false);
            this.SplitContent.Panel1.ResumeLayout(false);
            this.SplitContent.Panel2.ResumeLayout(false);
            this.SplitContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.theGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
