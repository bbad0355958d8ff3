using System;
using System.IO;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// An intraday analytics window on Form300's pattern: picks a stock and/or a broker, POSTs them
    /// with today's date to one Intraday.Server endpoint, and shows the reply's rows in the grid.
    /// The numbered forms differ only in title, endpoint, row type, inputs and layout file.
    /// </summary>
    public partial class IntradayForm<T> : Form
    {
        private readonly string endpoint;
        private readonly string layoutFile;
        private readonly bool byStock;
        private readonly bool byBroker;

        protected IntradayForm(string title, string endpoint, bool byStock, bool byBroker, string layoutFile)
        {
            InitializeComponent();
            this.Text = title;
            this.endpoint = endpoint;
            this.layoutFile = layoutFile;
            this.byStock = byStock;
            this.byBroker = byBroker;
            lblStock.Visible = cboStockID.Visible = byStock;
            lblBroker.Visible = cboBrokerID.Visible = byBroker;
        }

        private void IntradayForm_Load(object sender, EventArgs e)
        {
            foreach (S21DSet.StockRow r in Program.DSetTALRANIA.Stock.Select("StockType='RG'", "StockId ASC"))
            {
                cboStockID.Items.Add(r.StockID);
            }
            foreach (S21DSet.BrokerRow r in Program.DSetTALRANIA.Broker.Select("", "BrokerId ASC"))
            {
                cboBrokerID.Items.Add(r.BrokerID);
            }
            // The layout file is optional: without it the grid shows every column of the rows.
            if (layoutFile != null && File.Exists(Program.LayoutsPath + layoutFile))
            {
                using (FileStream fs = new FileStream(Program.LayoutsPath + layoutFile, FileMode.Open))
                {
                    theGrid.LoadLayoutFile(fs);
                }
            }
            if (!byStock && !byBroker)
            {
                RequestData();
            }
        }

        private void IntradayForm_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void cbo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RequestData();
            }
        }

        private void btnRequest_Click(object sender, EventArgs e)
        {
            RequestData();
        }

        /// <summary>
        /// The body names the stock and broker picked (empty when the form has no such input) and
        /// today as the whole date range.
        /// </summary>
        protected virtual string Payload()
        {
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            return "{\"stockId\": \"" + cboStockID.Text + "\",\"brokerId\": \"" + cboBrokerID.Text
                + "\",\"type\": \"FD\",\"dateFrom\": \"" + today + "\",\"dateTo\": \"" + today + "\",\"version\": \"0\"}";
        }

        public virtual void RequestData()
        {
            if ((byStock && cboStockID.Text == "") || (byBroker && cboBrokerID.Text == ""))
            {
                MessageBox.Show("Please select " + (byStock && cboStockID.Text == "" ? "StockID" : "BrokerID"), "Alert :", MessageBoxButtons.OK);
                return;
            }
            Intraday.HttpWebRequestState<T[]> st = new Intraday.HttpWebRequestState<T[]>();
            st.StartRequestJson(Intraday.Server + endpoint, ShowResult, "POST", Payload());
        }

        /// <summary>
        /// A null reply leaves the grid as it was.
        /// </summary>
        protected virtual void ShowResult(T[] rows)
        {
            if (rows != null)
            {
                theGrid.DataSource = rows;
            }
        }
    }
}
