using System;
using System.Globalization;
using System.Windows.Forms;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Enters a new regular limit order for one client and stock. This class is the sell side;
    /// OrderBuyMini switches the side and keeps the rest.
    /// </summary>
    public partial class OrderSellMini : OrderPinControl
    {
        protected string side = "S";
        private ComboBox cboClientNameS;
        private RemoteTradingFraming _RTframing = new RemoteTradingFraming();

        /// <summary>
        /// Raised after the order frame has been sent.
        /// </summary>
        public event EventHandler<EventArgs> OnSellSendClick;
        public event EventHandler<EventArgs> OnTextPriceKeyPress;

        public OrderSellMini()
        {
            InitializeComponent();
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

        /// <summary>
        /// A host may hand in its own client box (Form008 shares one between the Buy and Sell
        /// tabs); it then replaces the control's own box.
        /// </summary>
        public ComboBox cboclientIDS
        {
            get { return cboClientIDS; }
            set
            {
                Controls.Remove(cboClientIDS);
                cboClientIDS = value;
            }
        }

        public ComboBox cboclientNameS
        {
            get { return cboClientNameS; }
            set { cboClientNameS = value; }
        }

        private void OrderSellMini_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            if (cboClientIDS.DataSource == null)
            {
                cboClientIDS.DataSource = Program.DSetTALRANIA.Client;
                cboClientIDS.DisplayMember = "ClientID";
            }
            foreach (S21DSet.StockRow row in Program.DSetTALRANIA.Stock)
                cboStockIDS.AutoCompleteCustomSource.Add(row.StockID);
            AttachPinEvents();
        }

        public void ClosedOrderSellEventHandler()
        {
            DetachPinEvents();
        }

        protected override void Resend()
        {
            BtnAddOrderRGSellClick(this, new EventArgs());
        }

        /// <summary>
        /// The host's client boxes are shared by its Buy and Sell tabs, so the shown control holds
        /// them.
        /// </summary>
        private void OrderSellMini_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignMode || !Visible || cboClientIDS.Parent == this)
                return;
            Controls.Add(cboClientIDS);
            cboClientIDS.BringToFront();
            if (cboClientNameS != null)
            {
                Controls.Add(cboClientNameS);
                cboClientNameS.BringToFront();
            }
        }

        /// <summary>
        /// Checks the order and sends it as an RT order-save frame. Anything missing or invalid is
        /// reported in lblStatus and nothing is sent.
        /// </summary>
        public void BtnAddOrderRGSellClick(object sender, EventArgs e)
        {
            if (!CanSend())
                return;
            FormMain main = Program.AppFrmMain;
            string stockId = cboStockIDS.Text.Trim().ToUpper();
            S21DSet.StockRow stockRow = Program.DSetTALRANIA.Stock.FindByStockID(stockId);
            S21DSet.ClientRow clientRow = Program.DSetTALRANIA.Client.FindByClientID(cboClientIDS.Text);
            double price, lot;
            double.TryParse(txtPrice.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out price);
            double.TryParse(txtLot.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out lot);
            string why = stockRow == null ? "Please fill a valid Stock"
                : clientRow == null ? "Please choose the Client"
                : price <= 0 ? "Please fill the Price value"
                : lot <= 0 || lot != Math.Floor(lot) ? "Please fill the Lot value"
                : lot > Program.MaxLotPerOrder ? "Lot exceeds the maximum of " + Program.MaxLotPerOrder.ToString("#,##0", CultureInfo.InvariantCulture) + " lots per order"
                : !IsOnPriceFraction(price) ? "Price " + price + " does not follow the price fraction"
                : null;
            if (why != null)
            {
                Say(why);
                return;
            }
            if (main.SyariahClient() && !main.ShariaCek(stockId))
                return;

            string expire = main.GetOrderExpire(optDayOrder, optSession, optGTC, false, cboBoardID.Text, stockId);
            main.GenerateClientOrderID();
            RTOrderSaveDataRequest data = new RTOrderSaveDataRequest
            {
                OrderId = "0",
                ClientOrderId = Program.DSetTALRANIA.ClientOrderId.ToString(CultureInfo.InvariantCulture),
                MarketOrderId = "0",
                OrderDate = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture),
                MarketId = "BEJ",
                BoardId = cboBoardID.Text,
                BrokerId = "",
                BuySell = side,
                OrderType = "LO",
                OrderExpire = expire,
                ExpireTime = main.GetExpireTime(expire, "1"),
                StockId = stockId,
                StockType = "",
                StockOptionId = "",
                Scriptless = "1",
                LotInShare = Program.GetStockLotSize(stockId).ToString(CultureInfo.InvariantCulture),
                Advertisement = "0",
                ClientId = clientRow.ClientID,
                InvestorType = clientRow.Nationality,
                CurrencyId = "IDR",
                CounterpartUserId = "",
                CounterpartInvestorType = "",
                OrderPrice = price.ToString("#,##0", CultureInfo.InvariantCulture),
                OrderLot = lot.ToString("#,##0", CultureInfo.InvariantCulture),
                BasketOrder = "0",
                BasketSendTime = "00:00:00",
                OrderStatus = "o",
                TradeLimit = "0",
                StockBalance = "0",
                OverLimit = "0",
                Short = "0",
                ClientOfficeId = clientRow.OfficeID,
                SalesId = clientRow.SalesPersonID,
                DealerId = clientRow.DealerID,
                ControllerId = clientRow.ControllerID,
                DoneVolume = "0",
                EntryTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                EntryBy = Program.DSetTALRANIA.LoginData.UserId,
                EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId,
                SaveStatus = "O",
                UserId = Program.DSetTALRANIA.LoginData.UserId,
                NewClientId = clientRow.ClientID,
                NewInvestorType = clientRow.Nationality,
                NewTradeLimit = "0",
                NewOverLimit = "0",
                Liquidity = stockRow.Liquidity,
                // Only margin clients carry a ratio.
                CurrentRatio = main.CekMargin(clientRow.CashMargin) ? main.GetCurrentRatio(clientRow.ClientID).ToString("0.####", CultureInfo.InvariantCulture) : "0",
                Counter = "0",
                TotalCounterSplit = "1",
                OldLot = "0",
                PrevOrderId = "0",
                ComplianceID = clientRow.ComplianceID,
                PriceDone = "0"
            };
            Program.RTradeComm.ClientSocket.SendDataRT(_RTframing.CreateFrame(data, 0));
            Program.DSetTALRANIA.AddDataOrder(data);
            Say("");
            txtLot.Text = "0";
            if (OnSellSendClick != null)
                OnSellSendClick(this, new EventArgs());
        }

        /// <summary>
        /// A price is valid when it is a whole number of ticks of its PriceFraksi band, that is when
        /// PriceFraksi's rounding to the band leaves it as it is. A price below every band is left
        /// to the server.
        /// </summary>
        private static bool IsOnPriceFraction(double price)
        {
            return PriceFraksi.FloorPriceFraksi(price) == price;
        }

        protected override void Say(string message)
        {
            lblStatus.Text = message;
        }

        /// <summary>
        /// Asks the server for the client's trade limit on this stock and board.
        /// </summary>
        private void cboStockIDS_Leave(object sender, EventArgs e)
        {
            if (!DesignMode)
                Program.AppFrmMain.RequestTradeLimitClient(cboClientIDS.Text, cboStockIDS.Text, cboBoardID.Text);
        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace pass.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)8;
            if (sender == txtPrice && OnTextPriceKeyPress != null)
                OnTextPriceKeyPress(this, e);
        }
    }
}
