/*
 * Shows today's trade summaries for one regular stock in a grid. On load, the combo box is filled
 * from the in-memory Stock table. A new selection, Enter in the combo box, or the View button each
 * lead to RequestData. RequestData posts a JSON query and passes Result as the callback, and
 * Result binds the returned array to the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TALRANIA.LayoutTools;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
	/// <summary>
	/// Lists regular stocks for selection; choosing one, pressing Enter or clicking View all go
	/// through RequestData.
	/// </summary>
	public class Form301 : System.Windows.Forms.Form
	{
		private IContainer components;
        private Panel panel2;
        private Button btnRequest;
        private Label label1;
        private ComboBox cboStockID;
        private Janus.Windows.GridEX.GridEX theGrid;


		public Form301()
		{
			this.InitializeComponent();
		}

		private void Form301_Load(object sender, System.EventArgs e)
		{

            
            // Only stocks of type 'RG' are listed, sorted by StockId.
            TALRANIA.Net.Data.S21DSet.StockRow[] rb = (TALRANIA.Net.Data.S21DSet.StockRow[])Program.DSetTALRANIA.Stock.Select("StockType='RG'", "StockId ASC");
            for (int i = 0; i < rb.Length; i++)
            {
                cboStockID.Items.Add(rb[i].StockID);
            }
		}

		private void Form301_Activated(object sender, System.EventArgs e)
		{
			// Each time the form gains focus it records itself as the program's last active form.
			Program.LastActiveForm = this;
		}

		

		private void cboStockID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Enter reuses the View handler, so a stock ID typed with autocomplete is
				// requested the same way as a click.
				this.btnRequest_Click(sender, new System.EventArgs());
			}
		}

		private void btnRequest_Click(object sender, System.EventArgs e)
		{
			this.RequestData();
		}

        /// <summary>
        /// Asks for today's buy and sell totals of every broker in the picked stock, as Form300
        /// does for one broker's stocks.
        /// </summary>
        private void RequestData()
        {
            // Only an empty box is rejected, so typed text that matches no listed stock still goes
            // out in a request.
            if (string.Empty == this.cboStockID.Text)
            {
                MessageBox.Show("Please select StockID", "Alert :", MessageBoxButtons.OK);
                this.cboStockID.Focus();
                return;
            }
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // dateFrom and dateTo are both set to today's date in yyyy-MM-dd form, so the query
            // covers a single day.
            string postData = "{\"stockId\": \"" + cboStockID.Text + "\",\"type\": \"FD\",\"dateFrom\": \"" + today
                + "\",\"dateTo\": \"" + today + "\",\"version\": \"0\"}";
            Intraday.HttpWebRequestState<Intraday.TradeSummary[]> st = new Intraday.HttpWebRequestState<Intraday.TradeSummary[]>();
            // Result is the callback that receives the TradeSummary array for this request.
            st.StartRequestJson(Intraday.Server + "TradeSummaryByStock", Result, "POST", postData);
        }

        void Result(Intraday.TradeSummary[] dt)
        {
            // A null result leaves whatever the grid showed before in place.
            if (dt != null)
                this.theGrid.DataSource = dt;
        }

		private void cboStockID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Every selection change issues a request, so no separate View click is needed after
			// picking a stock.
			this.btnRequest_Click(sender,e);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form301));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRequest = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboStockID = new System.Windows.Forms.ComboBox();
            this.theGrid = new Janus.Windows.GridEX.GridEX();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRequest);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cboStockID);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(484, 34);
            this.panel2.TabIndex = 15;
            // 
            // btnRequest
            // 
            this.btnRequest.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRequest.Location = new System.Drawing.Point(150, 6);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size(62, 23);
            this.btnRequest.TabIndex = 6;
            this.btnRequest.Text = "View";
            this.btnRequest.UseVisualStyleBackColor = false;
            this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "StockID";
            // 
            // cboStockID
            // 
            this.cboStockID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStockID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStockID.FormattingEnabled = true;
            this.cboStockID.Location = new System.Drawing.Point(56, 6);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new System.Drawing.Size(88, 21);
            this.cboStockID.TabIndex = 1;
            this.cboStockID.SelectedIndexChanged += new System.EventHandler(this.cboStockID_SelectedIndexChanged);
            this.cboStockID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStockID_KeyDown);
            // 
            // theGrid
            // 
            this.theGrid.AlternatingColors = true;
            this.theGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.theGrid.BackColor = System.Drawing.Color.Black;
            this.theGrid.CardCaptionFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.theGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.theGrid.FrozenColumns = 1;
            this.theGrid.GroupByBoxVisible = false;
            this.theGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            gridEXLayout2.IsCurrentLayout = true;
            gridEXLayout2.Key = "OrderListWithdraw";
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.theGrid.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridEXLayout2});
            this.theGrid.Location = new System.Drawing.Point(0, 34);
            this.theGrid.Name = "theGrid";
            this.theGrid.RowFormatStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.theGrid.SaveSettings = false;
            this.theGrid.Size = new System.Drawing.Size(484, 327);
            this.theGrid.TabIndex = 18;
            this.theGrid.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.theGrid.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            // 
            // Form301
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.theGrid);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form301";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trade Done by Stock";
            this.Load += new System.EventHandler(this.Form301_Load);
            this.Activated += new System.EventHandler(this.Form301_Activated);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theGrid)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
