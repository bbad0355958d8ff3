using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Smart order (ARMS) entry: a rule "price field &gt; or &lt; value" and the order it fires,
    /// sent as one CreateBot request on the ARM channel. This class is the sell side;
    /// OrderBuyArms and OrderSellPortfolio change the side or the stock list and keep the rest.
    /// </summary>
    public partial class OrderSellArms : OrderPinControl
    {
        // Quote field codes of the rule choices, in cboRuleField's order: Last Trade Price, Best
        // Bid, Best Offer (FormMain.parsingCode reads them back).
        private static readonly string[] RuleFieldCode = { "56", "24", "39" };

        protected string side = "S";
        // Sent as the bot name; "name@group" puts the bot in a group of the bot list.
        protected string botName = "SmartSell";

        /// <summary>
        /// Raised after the CreateBot request has been sent.
        /// </summary>
        public event EventHandler<EventArgs> OnSellSendClick;

        public OrderSellArms()
        {
            InitializeComponent();
            needPortfolio = false;
        }

        public string StockId
        {
            get { return cboStockIDS.Text; }
            set { cboStockIDS.Text = value; }
        }

        public string Price
        {
            get { return txtPrice.Text; }
            set { txtPrice.Text = value; }
        }

        private void OrderSellArms_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            cboClientID.DataSource = Program.DSetTALRANIA.Client;
            cboClientID.DisplayMember = "ClientID";
            FillStocks();
            AttachPinEvents();
        }

        /// <summary>
        /// The stocks offered in cboStockIDS: every listed stock.
        /// </summary>
        protected virtual void FillStocks()
        {
            foreach (S21DSet.StockRow row in Program.DSetTALRANIA.Stock)
                cboStockIDS.AutoCompleteCustomSource.Add(row.StockID);
        }

        /// <summary>
        /// Why this order may not go out, or null. The base has no extra check.
        /// </summary>
        protected virtual string CheckOrder(string clientId, string stockId, double lot)
        {
            return null;
        }

        public void DestroyEvents()
        {
            DetachPinEvents();
        }

        protected override void Resend()
        {
            BtnAddOrderRGSellClick(this, new EventArgs());
        }

        protected override void Say(string message)
        {
            lblStatus.Text = message;
        }

        /// <summary>
        /// Checks the entry and sends "CreateBot client name clientOrderId stock B/S rule price
        /// volume expire user", each field ended by char 2. The rule is e.g. "Q.ABCD.56&gt;1000";
        /// the price is a number or a quote code from FormMain.GetQuote. Anything missing is told
        /// in lblStatus and nothing is sent.
        /// </summary>
        public void BtnAddOrderRGSellClick(object sender, EventArgs e)
        {
            if (!CanSend())
                return;
            FormMain main = Program.AppFrmMain;
            string stockId = cboStockIDS.Text.Trim().ToUpper();
            string clientId = cboClientID.Text;
            double ruleValue, price, lot;
            double.TryParse(txtRuleValue.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out ruleValue);
            double.TryParse(txtPrice.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out price);
            double.TryParse(txtLot.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out lot);
            bool fixedPrice = cboPrice.SelectedIndex <= 0;
            string why = Program.DSetTALRANIA.Stock.FindByStockID(stockId) == null ? "Please fill a valid Stock"
                : Program.DSetTALRANIA.Client.FindByClientID(clientId) == null ? "Please choose the Client"
                : ruleValue <= 0 ? "Please fill the Rule"
                : fixedPrice && price <= 0 ? "Please fill the Price value"
                : lot <= 0 || lot != Math.Floor(lot) ? "Please fill the Lot value"
                : CheckOrder(clientId, stockId, lot);
            if (why != null)
            {
                lblStatus.Text = why;
                return;
            }
            if (main.SyariahClient() && !main.ShariaCek(stockId))
                return;

            string rule = "Q." + stockId + "." + RuleFieldCode[cboRuleField.SelectedIndex] + cboRuleOperator.Text + ruleValue.ToString(CultureInfo.InvariantCulture);
            main.GenerateClientOrderID();
            StringBuilder sb = new StringBuilder();
            foreach (string field in new string[] { "CreateBot", clientId, botName, Program.DSetTALRANIA.ClientOrderId.ToString(CultureInfo.InvariantCulture), stockId, side, rule,
                fixedPrice ? price.ToString(CultureInfo.InvariantCulture) : main.GetQuote(stockId, cboPrice.Text),
                (lot * Program.GetStockLotSize(stockId)).ToString(CultureInfo.InvariantCulture),
                main.GetExpireTime("6", nudExpireDays.Value.ToString(CultureInfo.InvariantCulture)), Program.DSetTALRANIA.LoginData.UserId })
                sb.Append(field + (char)2);
            // The reply's message box shows once per request.
            main.ShowBotMessage = false;
            Program.AllCommTrd.SendDataArm(Encoding.UTF8.GetBytes(sb.ToString()));
            lblStatus.Text = main.parsingRule(rule);
            txtLot.Text = "0";
            if (OnSellSendClick != null)
                OnSellSendClick(this, new EventArgs());
        }

        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace pass.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)8;
        }
    }
}
