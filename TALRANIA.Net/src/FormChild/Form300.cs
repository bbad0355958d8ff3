/*
 * A window that lists brokers from the shared dataset in two linked combo boxes, posts a JSON
 * request for the chosen broker's trade summary for today, and shows the returned array in a grid.
 * On load it fills both combos, sets the broker ID text and sends the first request. The View
 * button and the Enter key in the ID box send it again. Results come back through a callback that
 * replaces the grid's data source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TALRANIA.Net.Common;

namespace TALRANIA.Net.FormChild
{
    public class Form300 : System.Windows.Forms.Form
    {
		private IContainer components;
        private Panel panel1;
        private Label label2;
        private ComboBox cboBrokerID;
        private Button btnRequest;

		public Form300()
		{
			this.InitializeComponent();
		}

		private void Form300_Load(object sender, System.EventArgs e)
		{

            // Both combos are filled from these same rows, sorted by BrokerId, so index i refers
            // to one broker in each. The two SelectedIndexChanged handlers rely on that.
            TALRANIA.Net.Data.S21DSet.BrokerRow[] rb = (TALRANIA.Net.Data.S21DSet.BrokerRow[])Program.DSetTALRANIA.Broker.Select("", "BrokerId ASC");
            for (int i = 0; i < rb.Length; i++)
            {
                cboBrokerID.Items.Add(rb[i].BrokerID);
                cboBrokerName.Items.Add(rb[i].BrokerName);
            }
            cboBrokerID.Text = "YU";
            btnRequest_Click(this, new EventArgs());
		}

		private void Form300_Activated(object sender, System.EventArgs e)
		{
			// Records this form on Program whenever it is activated.
			Program.LastActiveForm = this;
		}

		private void cboBrokerID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.btnRequest_Click(sender, new System.EventArgs());
			}
		}

		private void btnRequest_Click(object sender, System.EventArgs e)
		{
			this.RequestData();
		}

		private void RequestData()
		{
			// An empty ID shows an alert and returns focus to the combo, and no request is sent.
			if (string.Empty == this.cboBrokerID.Text)
			{
				MessageBox.Show("Please select BrokerID", "Alert :", MessageBoxButtons.OK);
				this.cboBrokerID.Focus();

			}
			else
			{
                try
                {
                    // dateFrom and dateTo are both today's local date in yyyy-MM-dd form, so the
                    // request covers a single day.
                    string postData = "{\"brokerId\": \"" + cboBrokerID.Text
                                             + "\",\"type\": \"FD\""
                                             + ",\"dateFrom\": \"" + DateTime.Now.ToString("yyyy-MM-dd") + "\""
                                             + ",\"dateTo\": \"" + DateTime.Now.ToString("yyyy-MM-dd") + "\""
                                             + ",\"version\": \"0\"}";

                    TALRANIA.Net.Intraday.HttpWebRequestState<TALRANIA.Net.Intraday.TradeSummary[]> st = new TALRANIA.Net.Intraday.HttpWebRequestState<TALRANIA.Net.Intraday.TradeSummary[]>();
                    // Result is passed as the callback for the parsed array. An exception thrown
                    // while building or starting the request is caught and dropped, and the grid
                    // keeps its old contents.
                    st.StartRequestJson(Intraday.Server + "TradeSummaryByStock", Result, "POST", postData);
                }
                catch
                {
                }
            }

		}

        void Result(Intraday.TradeSummary[] dt)
        {
            // A null result leaves the previous rows in the grid.
            if (dt == null)
                return;

            this.theGrid.DataSource = dt;   
        }
		private void cboBrokerID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting the other combo raises its handler, which sets this index back to the same
			// value. The event does not fire again because the index is unchanged.
			this.cboBrokerName.SelectedIndex = this.cboBrokerID.SelectedIndex;
		}

		private void cboBrokerName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.cboBrokerID.SelectedIndex = this.cboBrokerName.SelectedIndex;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
        private ComboBox cboBrokerName;
        private Janus.Windows.GridEX.GridEX theGrid;
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form300));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cboBrokerID = new System.Windows.Forms.ComboBox();
            this.btnRequest = new System.Windows.Forms.Button();
            this.cboBrokerName = new System.Windows.Forms.ComboBox();
            this.theGrid = new Janus.Windows.GridEX.GridEX();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cboBrokerID);
            this.panel1.Controls.Add(this.btnRequest);
            this.panel1.Controls.Add(this.cboBrokerName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 33);
            this.panel1.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Coral;
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Broker";
            // 
            // cboBrokerID
            // 
            this.cboBrokerID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBrokerID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBrokerID.DisplayMember = "BrokerID";
            this.cboBrokerID.FormattingEnabled = true;
            this.cboBrokerID.Location = new System.Drawing.Point(59, 6);
            this.cboBrokerID.Name = "cboBrokerID";
            this.cboBrokerID.Size = new System.Drawing.Size(76, 21);
            this.cboBrokerID.TabIndex = 0;
            this.cboBrokerID.SelectedIndexChanged += new System.EventHandler(this.cboBrokerID_SelectedIndexChanged);
            this.cboBrokerID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboBrokerID_KeyDown);
            // 
            // btnRequest
            // 
            this.btnRequest.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRequest.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRequest.Location = new System.Drawing.Point(912, 3);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size(59, 25);
            this.btnRequest.TabIndex = 3;
            this.btnRequest.Text = "View";
            this.btnRequest.UseVisualStyleBackColor = false;
            this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
            // 
            // cboBrokerName
            // 
            this.cboBrokerName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBrokerName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBrokerName.DisplayMember = "BrokerName";
            this.cboBrokerName.FormattingEnabled = true;
            this.cboBrokerName.Location = new System.Drawing.Point(141, 6);
            this.cboBrokerName.Name = "cboBrokerName";
            this.cboBrokerName.Size = new System.Drawing.Size(221, 21);
            this.cboBrokerName.TabIndex = 1;
            this.cboBrokerName.SelectedIndexChanged += new System.EventHandler(this.cboBrokerName_SelectedIndexChanged);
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
            gridEXLayout1.IsCurrentLayout = true;
            gridEXLayout1.Key = "OrderListWithdraw";
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.theGrid.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridEXLayout1});
            this.theGrid.Location = new System.Drawing.Point(0, 33);
            this.theGrid.Name = "theGrid";
            this.theGrid.RowFormatStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.theGrid.SaveSettings = false;
            this.theGrid.Size = new System.Drawing.Size(974, 478);
            this.theGrid.TabIndex = 20;
            this.theGrid.TabStop = false;
            this.theGrid.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.theGrid.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            // 
            // Form300
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 511);
            this.Controls.Add(this.theGrid);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form300";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Net Buy Sell Broker";
            this.Load += new System.EventHandler(this.Form300_Load);
            this.Activated += new System.EventHandler(this.Form300_Activated);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theGrid)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
