/*
 * Lets the user amend one existing sell order: the order's current price, lots and details sit
 * beside editable new price and lot boxes, and a valid change is sent as an RTOrderSaveDataRequest
 * frame over the remote trading socket. The host loads an order with SetFilterCondition and hands
 * over a shared client combo box through cboclientIDNewAS. Showing the control docks that combo
 * box, and Load subscribes to the global data set's events. Leaving the price or lot box asks the
 * server for the client's stock balance, and the reply lands in
 * DSetTALRANIA_OnStockBalanceLastData. The Amend button checks connection, portfolio and PIN
 * state, lets InitSavingAS decide short selling, status and expiry into _ammendS, and then frames,
 * records and announces the order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using static TALRANIA.Net.Data.S21DSet;
using System.Globalization;

namespace TALRANIA.Net.CustomizedControl
{
    public partial class OrderAmmendSellMini : System.Windows.Forms.UserControl
    {
        public OrderAmmendSellMini()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The layout string is not read; this builds the same controls as the parameterless
        /// constructor.
        /// </summary>
        public OrderAmmendSellMini(string orderListAmmendSLayout)
        {
            this.InitializeComponent();
        }

        #region Event Property

        /// <summary>
        /// Raised after an amend frame has been sent and recorded, just before the input fields are
        /// cleared.
        /// </summary>
        public event EventHandler<EventArgs> OnAmendSellSendClick;

        #endregion

        #region Private Property

        /// <summary>
        /// Passed to RequestLoginPIN when the PIN state is not logged in.
        /// </summary>
        private string strPinNumber = "";
        /// <summary>
        /// Side code compared with the order's BuySell in pnlAmmendS_Enter and written to BuySell
        /// in the outgoing request.
        /// </summary>
        protected string side = "S";
        /// <summary>
        /// Set by SetFilterCondition even when the order is not found or not allowed; the Enter
        /// handler and the send path look the order up again by this id.
        /// </summary>
        private string currentOrderID;
        /// <summary>
        /// True only while pnlAmmendS_Enter moves focus to the price box, so a nested Enter returns
        /// at once.
        /// </summary>
        private bool selectingPrice;
        /// <summary>
        /// Shares per lot for the loaded stock, set by SetFilterCondition; every lot/share
        /// conversion here divides or multiplies by it, so it is 0 until an order has been loaded.
        /// </summary>
        private double lotSize;
        private bool bolSavePIN;
        private RemoteTradingFraming _RTframing = new RemoteTradingFraming();
        /// <summary>
        /// Supplied from outside through cboclientIDNewAS; Load and the balance handler read it
        /// directly, so it must be assigned before the control loads.
        /// </summary>
        private ComboBox cboClientIDNewAS;
        /// <summary>
        /// Marks that this control asked for a PIN, so the global accepted and denied events are
        /// acted on only for its own request, and only once.
        /// </summary>
        bool LoginPin = false;
        /// <summary>
        /// Value-type result of InitSavingAS; BtnAmmendSClick reads IsSave and the status, basket,
        /// expiry and done-volume strings from it after each call.
        /// </summary>
        private AmmendVar _ammendS;
        /// <summary>
        /// Background images for the two buttons, keyed as button name plus "_normal", "_hover" or
        /// "_click"; null until Load runs.
        /// </summary>
        private Hashtable htIcons;

        #endregion

        #region Property Item

        public string txtPinInput
        {
            get { return this.strPinNumber; }
            set { this.strPinNumber = value; }
        }
        public bool BolSavePIN
        {
            get { return bolSavePIN; }
            set { bolSavePIN = value; }
        }

        public ComboBox cboclientIDNewAS
        {
            get { return cboClientIDNewAS; }
            set { cboClientIDNewAS = value; }
        }

        #endregion

        #region Load/Close Form
        /// <summary>
        /// Load subscribes to the static Program.DSetTALRANIA. Until this is called, those handlers
        /// stay attached and keep firing for this control.
        /// </summary>
        public void CloseEventHandlerForm()
        {
            Program.DSetTALRANIA.OnStockBalanceLastData -= DSetTALRANIA_OnStockBalanceLastData;
            Program.DSetTALRANIA.OnLogPinAccepted -= new EventHandler<RTLogOnPinEventArgs>(DSetTALRANIA_OnLogPinAccepted); ;
            Program.DSetTALRANIA.OnLogPinDenied -= new EventHandler<RTLogOnPinDeniedEventArgs>(DSetTALRANIA_OnLogPinDenied);
        }

        private void OrderAmmendSellMini_Load(object sender, EventArgs e)
        {
            // Keeps the designer from touching Program's static data set.
            if (this.DesignMode)
                return;

            _initMouseHoverIcons();

            Program.DSetTALRANIA.OnStockBalanceLastData += DSetTALRANIA_OnStockBalanceLastData;
            Program.DSetTALRANIA.OnLogPinAccepted += new EventHandler<RTLogOnPinEventArgs>(DSetTALRANIA_OnLogPinAccepted);
            Program.DSetTALRANIA.OnLogPinDenied += new EventHandler<RTLogOnPinDeniedEventArgs>(DSetTALRANIA_OnLogPinDenied);

            // Asks for the stock balance of whatever client is already selected, so the balance
            // box is filled as soon as the control loads.
            cboClientIDNewAS_SelectedIndexChanged(sender, e);
        }

        void DSetTALRANIA_OnLogPinDenied(object sender, RTLogOnPinDeniedEventArgs e)
        {
            // The event is global, so it is ignored unless it is for the logged-in user (compared
            // case-insensitively) and this control has a PIN request pending.
            if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper() && LoginPin)
            {
                LoginPin = false;
                System.Windows.Forms.MessageBox.Show(e.Data.Reason);
            }
        }

        void DSetTALRANIA_OnLogPinAccepted(object sender, RTLogOnPinEventArgs e)
        {
            // Same filter as the denied handler; on success the pending amend is re-run through
            // the button path, which now passes the PIN check.
            if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper() && LoginPin)
            {
                LoginPin = false;

                BtnAmmendSClick(new object(), new System.EventArgs());
            }
        }

        private void DSetTALRANIA_OnStockBalanceLastData(object sender, TALRANIA.Net.Data.StockBalanceDataEventArgs e)
        {
            // Balance replies arrive for any client and stock; only the one matching the selected
            // client and the current order's stock updates this control.
            if (e.ClientID.ToUpper().Trim() != cboClientIDNewAS.Text.ToUpper().Trim())
                return;

            if (e.StockID.ToUpper().Trim() != txtStockIDAS.Text.ToUpper().Trim())
                return;

            double dblBuySell = 0;
            double dblCancelShared = 0;
            double dblDoneVol = 0;

            double.TryParse(txtVolumeAS.Text, out dblCancelShared);

            double.TryParse(txtDoneAS.Text, out dblDoneVol);

            double.TryParse(e.Balance, out dblBuySell);
            // Result in lots: the order's unfilled shares in lots plus the whole lots held.
            // Example with lotSize 100, order volume 500, done 100 and balance 1,050: (500 - 100)
            // / 100 + Floor(1050 / 100) = 4 + 10 = 14, shown as "14".
            txtStockBalanceNewAS.Text = ((dblCancelShared - dblDoneVol) / this.lotSize + Math.Floor(dblBuySell / this.lotSize)).ToString("##,##0");
        }

        private void pnlAmmendS_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            if (string.IsNullOrEmpty(this.currentOrderID))
                return;
            // Focus is redirected only for a known order entered by the logged-in user or by the
            // fixed trader id, and only when it is on this control's side.
            OrderRow order = Helper.Order.GetSingleByOrderID(this.currentOrderID);

            if (order == null)
                return;

            if (!order.EntryBy.Contains(Program.DSetTALRANIA.LoginData.UserId) && !order.EntryBy.Contains("TRADER01"))
                return;

            if (order.BuySell != side || selectingPrice)
                return;

            // Under Mono, Select raises the panel's Enter again; the flag stops the recursion.
            selectingPrice = true;
            this.txtPriceAS.Select();
            selectingPrice = false;
        }

        #endregion

        #region Private Method
        public void BtnAmmendSClick(object sender, System.EventArgs e)
        {
            // Each guard shows a warning or starts a PIN request and returns without sending; the
            // checks run in this order, so a lost connection is reported before a missing
            // portfolio or PIN.
            if (Program._boolConnectionLost)
            {
                show_warning_message_box("Connection Lost, Please wait after Connection established to send order");
                return;
            }

            if (!Program._CPorfolioLoaded)
            {
                show_warning_message_box("Porfolio data not loaded, Please wait...");
                return;
            }

            if (Program.PINState != Program.ePINState.eStLogin)
            {
                // When the PIN login is accepted, DSetTALRANIA_OnLogPinAccepted calls this method
                // again because LoginPin is now set.
                if (Program.AppFrmMain.RequestLoginPIN(this.strPinNumber))
                    LoginPin = true;
                return;
            }
            if (Convert.ToInt32(txtPriceNewAS.Value, CultureInfo.InvariantCulture) == 0)
            {
                show_warning_message_box("Please fill the Price value");
                txtPriceNewAS.Focus();
                return;
            }
            if (Convert.ToInt32(txtLotNewAS.Value, CultureInfo.InvariantCulture) == 0)
            {
                show_warning_message_box("Please fill the Lot value");
                txtLotNewAS.Focus();
                return;
            }
            // An empty stock box means no order is loaded, so nothing is sent and no message is
            // shown.
            if (txtStockIDNewAS.Text.Trim() == "")
                return;

            // Re-requests the client's stock balance. The reply updates txtStockBalanceNewAS
            // through DSetTALRANIA_OnStockBalanceLastData.
            cboClientIDNewAS_SelectedIndexChanged(sender, e);

            // Replaces _ammendS; when validation fails or the user declines the short-sell prompt,
            // IsSave is false and the block below is skipped.
            InitSavingAS();

            if (_ammendS.IsSave)
            {
                S21DSet.OrderRow order = Helper.Order.GetSingleByOrderID(this.currentOrderID);

                S21DSet.ClientRow clientRow = Program.DSetTALRANIA.Client.FindByClientID((this.cboClientIDNewAS.Text));
                // Used as the compliance id when the selected client is not found in the client
                // table.
                string strComplianceId = "123456789054321";
                if (clientRow != null)
                {

                    strComplianceId = clientRow.ComplianceID;
                }

                S21DSet.StockRow stockRow = Program.DSetTALRANIA.Stock.FindByStockID((txtStockIDNewAS.Text));
                string LiquidityRemoteTrading = stockRow.Liquidity;
                double Lot = stockRow.Lot;
                string strOrderExpire = "";
                if (optDayOrderNewAS.Checked)
                {
                    strOrderExpire = "1";
                }
                if (optSessionNewAS.Checked)
                {
                    strOrderExpire = "S";
                }
                if (optGoodTillCancelNewAS.Checked)
                {
                    strOrderExpire = "G";
                }
                GetExpireTime(strOrderExpire.ToString());
                DateTime tnow = DateTime.Now;
                // Milliseconds since midnight, used as the base for the client order id. Example
                // at 09:30:15.250: 250 + 15 * 1000 + 30 * 60000 + 9 * 3600000 = 34,215,250.
                Program.DSetTALRANIA.ClientOrderId = tnow.Millisecond + (tnow.Second * 1000) + (tnow.Minute * 60000) + (tnow.Hour * 3600000);

                RTOrderSaveDataRequest data = new RTOrderSaveDataRequest();
                data.OrderId = "" + order.OrderID;
                // Post-increment: the request carries the value just computed and the data set
                // keeps the next one.
                data.ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(CultureInfo.InvariantCulture);
                data.MarketOrderId = order.MarketOrderID;
                data.OrderDate = System.DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
                data.MarketId = order.MarketID;
                data.BoardId = txtBoardAS.Text;
                data.BrokerId = txtCounterpartAS.Text;
                data.BuySell = side;
                data.OrderType = "LO";
                data.OrderExpire = strOrderExpire;
                data.ExpireTime = _ammendS.ExpireTime;
                data.StockId = txtStockIDAS.Text;
                data.StockType = "";
                data.StockOptionId = "";
                data.Scriptless = "1";
                data.LotInShare = lotSize.ToString();
                data.Advertisement = "0";
                data.ClientId = (cboClientIDNewAS.Text);
                data.InvestorType = order.Nationality;
                data.CurrencyId = "IDR";
                data.CounterpartUserId = "";
                data.CounterpartInvestorType = "";
                // Price and lot go out as whole numbers with invariant thousands separators, so
                // 1500 becomes "1,500".
                data.OrderPrice = Convert.ToDouble(this.txtPriceNewAS.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture);
                data.OrderLot = Convert.ToDouble(this.txtLotNewAS.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture);
                data.BasketOrder = _ammendS.BasketOrder;
                data.BasketSendTime = "00:00:00";
                data.OrderStatus = _ammendS.OrderStatus;
                data.TradeLimit = "0";
                data.StockBalance = txtStockBalanceNewAS.Text;
                data.OverLimit = "0";
                data.Short = (txtShortNewAS.Text == "Y" ? "1" : "0");
                data.ClientOfficeId = (clientRow != null ? clientRow.OfficeID : "");
                data.SalesId = (clientRow != null ? clientRow.SalesPersonID : "");
                data.DealerId = (clientRow != null ? clientRow.DealerID : "");
                data.ControllerId = (clientRow != null ? clientRow.ControllerID : "");
                data.DoneVolume = _ammendS.DoneVolume;
                data.EntryTime = System.DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                data.EntryBy = Program.DSetTALRANIA.LoginData.UserId;
                data.EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId;
                data.SaveStatus = _ammendS.SaveStatus;
                data.UserId = Program.DSetTALRANIA.LoginData.UserId;
                data.NewClientId = cboClientIDNewAS.Text;
                data.NewInvestorType = (clientRow != null ? clientRow.Nationality : order.Nationality);
                data.NewTradeLimit = "0";
                data.NewOverLimit = "0";
                data.Liquidity = LiquidityRemoteTrading;
                data.CurrentRatio = "0";
                data.Counter = "0";
                data.TotalCounterSplit = "1";
                data.OldLot = this.txtLotAS.Value.ToString();
                data.PrevOrderId = "" + order.OrderID;
                data.ComplianceID = strComplianceId;
                data.PriceDone = "0";

                // An order in status "o" is marked "A" in the local table; AcceptChanges then
                // commits the row change locally before the frame is sent.
                order.OrderStatus = (this.txtStatusAS.Text == "o" ? "A" : order.OrderStatus);
                order.LastUpdate = System.DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                Program.DSetTALRANIA.Order.AcceptChanges();

                byte[] frame = _RTframing.CreateFrame(data, 0);
                Program.RTradeComm.ClientSocket.SendDataRT(frame);
                // The request is added to the local order data right after it is sent, then
                // listeners are notified and the fields cleared by the reset handler.
                Program.DSetTALRANIA.AddDataOrder(data);

                if (OnAmendSellSendClick != null)
                {
                    OnAmendSellSendClick(this, new EventArgs());
                }
                btnResetAmd_Click(sender, e);
            }
        }

        private void InitSavingAS()
        {
            string swARDSent = "0";
            bool boolSaving = false;
            string oldStatus = "";
            string newStatus = "";
            string basketOrder = "";
            string expStr = "";
            string DateExp = "";
            string asController = "0";

            // Set first, so every early return below leaves IsSave false and BtnAmmendSClick sends
            // nothing.
            _ammendS.IsSave = false;

            //
            // Price validation
            //
            if (this.txtPriceNewAS.Value.ToString() == "0")
            {
                boolSaving = false;
                show_warning_message_box("Data invalid!");
            }
            else
            {
                boolSaving = true;
            }
            //
            // no change data
            //
            if ((txtPriceAS.Value.ToString() == this.txtPriceNewAS.Value.ToString()) && (txtLotAS.Value.ToString() == this.txtLotNewAS.Value.ToString()))
            {
                boolSaving = false;
                show_warning_message_box("Amend batal! Tidak ada perubahan data!");
            }
            else
            {
                boolSaving = true;
            }

            //
            // Short validation
            //
            if (side == "S" && Math.Floor((Convert.ToDouble(txtVolumeNewAS.Text, CultureInfo.InvariantCulture) - Convert.ToDouble(txtDoneAS.Text, CultureInfo.InvariantCulture)) / lotSize) > Math.Floor(double.Parse(txtStockBalanceNewAS.Text)))
            {
                // The login user must exist in RTUser; its AsController flag decides whether a
                // short order may continue after confirmation.
                asController = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId).AsController;
                if (asController == "1")
                {
                    if (MessageBox.Show("Order Short, Lanjutkan?", "Confirmation", MessageBoxButtons.YesNo,
                                                                 MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                                                 MessageBoxOptions.RightAlign) == DialogResult.No)
                    {
                        boolSaving = false;
                        return;
                    }
                    else
                        boolSaving = true;

                    // A controller who confirms continues with the order marked not short.
                    txtShortNewAS.Text = "N";
                }
                else
                {
                    txtShortNewAS.Text = "Y";//Sell Short Selling = Y
                }
            }
            else
            {
                txtShortNewAS.Text = "N";//Sell Short Selling = N
            }

            //
            // Order status
            //
            if (txtShortNewAS.Text == "Y")
            {
                if (asController == "1")
                {
                    if (txtStatusAS.Text == "o")
                    {
                        basketOrder = "1";
                        oldStatus = "a";
                        newStatus = "o";
                    }
                    else
                    {
                        basketOrder = "0";
                        oldStatus = "A";
                        newStatus = "a";
                    }
                }
                else
                {
                    txtStatusNewAS.Text = "R";
                    newStatus = "R";
                    show_warning_message_box("Short Sell, Order Canceled!");
                    return;
                }
            }
            else if (txtStatusAS.Text == "o")
            {
                basketOrder = "1";
                oldStatus = "a";
                newStatus = "o";
                txtStatusAS.Text = "o";
            }
            else
            {
                basketOrder = "0";
                oldStatus = "A";
                newStatus = "a";
                txtStatusAS.Text = "a";
            }

            //
            // Expire
            //
            if (optDayOrderNewAS.Checked)
            {
                expStr = "1";
                DateExp = GetExpireTime("1");
            }

            if (optSessionNewAS.Checked)
            {
                expStr = "S";
                DateExp = GetExpireTime("S");
            }

            if (optGoodTillCancelNewAS.Checked)
            {
                expStr = "G";
                DateExp = GetExpireTime("G");
            }


            // The done volume is taken from the hidden new-order box, falling back to "0" when it
            // is empty.
            if (!string.IsNullOrEmpty(txtDoneNewAS.Text))
            {
                swARDSent = txtDoneNewAS.Value.ToString();
            }
            else
            {
                swARDSent = "0";
            }

            // The argument order maps oldStatus to SaveStatus, newStatus to OrderStatus, basketOrder to
            // BasketOrder, expStr to OrderExpire, DateExp to ExpireTime and swARDSent to
            // DoneVolume.
            _ammendS = new AmmendVar(boolSaving, oldStatus, newStatus, basketOrder, expStr, DateExp, swARDSent);
        }

        /// <summary>
        /// Builds the expiry as "MM/dd/yyyy HH:mm:ss" in invariant culture: day orders get today at
        /// 16:15:00, session orders today at 12:00:00, and any other code, including "G" and "", a
        /// fixed good-till-cancel timestamp.
        /// </summary>
        private static string GetExpireTime(string StrDateExp)
        {
            string ptime = "";
            switch (StrDateExp)
            {
                case "1":
                    ptime = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + " 16:15:00";
                    break;
                case "S":
                    ptime = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + " 12:00:00";
                    break;
                default:
                    //GTC
                    ptime = "12/31/2029 16:15:00";
                    break;
            }
            return ptime;
        }

        private void txtLotNewAS_TextChanged(object sender, EventArgs e)
        {
            double lotVal = 0;
            double priceVal = 0;

            // A value that does not parse is reset to "0", which raises this handler again; the
            // failed value counts as 0 for the rest of this call.
            if (!double.TryParse(txtLotNewAS.Value.ToString(), out lotVal))
                txtLotNewAS.Text = "0";

            if (!double.TryParse(txtPriceNewAS.Value.ToString(), out priceVal))
                txtPriceNewAS.Text = "0";

            // Example with 5 lots at price 1,200 and lotSize 100: volume "500" shares, amount
            // 600000.
            txtVolumeNewAS.Value = (lotVal * lotSize).ToString("N0");
            txtAmountNewAS.Value = (lotVal * priceVal * lotSize).ToString(CultureInfo.InvariantCulture);
        }

        private void txtPriceNewAS_TextChanged(object sender, EventArgs e)
        {
            double lotVal = 0;
            double priceVal = 0;

            if (!double.TryParse(txtLotNewAS.Value.ToString(), out lotVal))
                txtLotNewAS.Text = "0";

            if (!double.TryParse(txtPriceNewAS.Value.ToString(), out priceVal))
                txtPriceNewAS.Text = "0";

            // Only the amount depends on price, so the share volume is left unchanged here.
            txtAmountNewAS.Value = (lotVal * priceVal * lotSize).ToString(CultureInfo.InvariantCulture);
        }

        public void SetFilterCondition(string orderId)
        {
            // Cleared first so that an order that is not found or not allowed leaves the stock box
            // empty, which makes BtnAmmendSClick return without sending.
            this.txtStockIDNewAS.Text = "";
            this.currentOrderID = orderId;

            var order = Helper.Order.GetSingleByOrderID(orderId);

            if (order == null)
                return;

            // For StatusUser 4, an order loads only if its EntryBy is the login user id
            // (case-insensitive) or contains the fixed trader id.
            if (Program.StatusUser == 4)
                if (order.EntryBy.ToUpper() != Program.DSetTALRANIA.LoginData.UserId.ToUpper() && !order.EntryBy.Contains("TRADER01"))
                    return;

            // The current-order boxes and the new-order boxes are filled from the same row, so an
            // unedited amend has matching price and lot and InitSavingAS rejects it as unchanged.
            txtBoardAS.Text = order.BoardID;
            txtStockIDAS.Text = order.StockID;
            txtPriceAS.Text = order.OrderPrice;
            txtLotAS.Text = order.OrderLot;
            txtAmountAS.Text = order.Amount.ToString("#,##0");
            txtDoneAS.Text = order.DoneVolume.ToString("#,##0");
            txtStockBalanceAS.Text = order.StockBalance;
            txtStatusAS.Text = order.OrderStatus;
            txtVolumeAS.Text = order.OrderVolume.ToString("#,##0");

            txtClientIDAS.Text = order.ClientID;

            txtTradingAccountAS.Text = order.Nationality;

            txtBoardNewAS.Text = order.BoardID;
            txtStockIDNewAS.Text = order.StockID;
            // These assignments raise the TextChanged handlers, which recompute amount and volume;
            // the order's own Amount and OrderVolume are written after them and so take
            // precedence.
            txtPriceNewAS.Text = order.OrderPrice;
            txtLotNewAS.Text = order.OrderLot;
            txtAmountNewAS.Text = order.Amount.ToString("#,##0");
            txtDoneNewAS.Text = order.DoneVolume.ToString("#,##0");
            txtStockBalanceNewAS.Text = order.StockBalance;
            txtStatusNewAS.Text = order.OrderStatus;
            txtVolumeNewAS.Text = order.OrderVolume.ToString("#,##0");
            cboClientIDNewAS.Text = order.ClientID;

            cboTradingAccountNewAS.Text = order.Nationality;

            // Set after the new price and lot, so the handlers fired above still use the previous
            // order's lot size.
            lotSize = Program.GetStockLotSize(this.txtStockIDAS.Text);

            // An expire code other than "1", "S" or "G" leaves the option buttons as they were.
            switch (order.OrderExpire)
            {
                case "1":
                    optDayOrderAS.Checked = true;
                    optDayOrderNewAS.Checked = true;
                    cboExpire.Text = "Day Order";
                    break;
                case "S":
                    optSessionAS.Checked = true;
                    optSessionNewAS.Checked = true;
                    cboExpire.Text = "Session";
                    break;
                case "G":
                    optGoodTillCancelAS.Checked = true;
                    optGoodTillCancelNewAS.Checked = true;
                    cboExpire.Text = "Good Till Cancel";
                    break;
            }
            txtExpire.Text = cboExpire.Text;
        }

        private void OrderAmmendSellMini_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter moves focus forward and then runs the same path as the Amend button; Down
                // and Up move focus forward and back.
                case Keys.Enter:
                    SendKeys.Send("{TAB}");
                    BtnAmmendSClick(sender, new System.EventArgs());
                    break;
                case Keys.Down:
                    SendKeys.Send("{TAB}");
                    break;
                case Keys.Up:
                    SendKeys.Send("+{TAB}");
                    break;
            }
        }

        private static void show_warning_message_box(string message)
        {
            // Every validation message here goes through this right-aligned warning box with a
            // single OK button.
            MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }
        #endregion

        #region UI Control Event
        private void cboClientIDNewAS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            // No client selected means there is no balance to request.
            if (cboClientIDNewAS.SelectedIndex < 0)
                return;

            S21DSet.ClientRow clientRow = Program.DSetTALRANIA.Client.FindByClientID(cboClientIDNewAS.Text);
            if (clientRow != null)
            {
                cboTradingAccountNewAS.Text = clientRow.Nationality;
            }

            // The reply is handled asynchronously by DSetTALRANIA_OnStockBalanceLastData, which
            // filters on the same client and stock.
            Program.RTradeComm.RequestStockBalanceClient(cboClientIDNewAS.Text, txtStockIDNewAS.Text, txtBoardNewAS.Text);
        }

        private void cboExpire_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the two listed texts change the option buttons; any other text is ignored.
            switch (cboExpire.Text)
            {
                case "Day Order":
                    optDayOrderNewAS.Checked = true;
                    break;
                case "Session":
                    optSessionNewAS.Checked = true;
                    break;
            }
        }

        public void clearTextData()
        {
            // Setting the new lot and price to "0" below raises their TextChanged handlers, which
            // write 0 back into this blanked amount; client, status, done and expiry fields are
            // left as they were.
            this.txtAmountNewAS.Text = "";

            txtStockIDAS.Text = "";
            txtStockIDNewAS.Text = "";
            txtStockBalanceAS.Text = "0";
            txtStockBalanceNewAS.Text = "0";
            txtLotAS.Text = "0";
            txtLotNewAS.Text = "0";
            txtVolumeAS.Text = "0";
            txtVolumeNewAS.Text = "0";
            txtBoardAS.Text = "";
            txtBoardNewAS.Text = "";
            txtPriceAS.Text = "0";
            txtPriceNewAS.Text = "0";
        }

        public void OrderAmmendSellMini_VisibleChanged(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;
            // The combo box is shared and may belong to another control while this one is hidden,
            // so it is added with its handler on show and removed with its handler on hide.
            if (cboClientIDNewAS != null)
            {
                if (this.Visible)
                {
                    // Places the shared box next to the Client label at the top left of the panel.
                    cboClientIDNewAS.Left = 70;
                    cboClientIDNewAS.Top = 3;
                    cboClientIDNewAS.Width = 100;
                    this.Controls.Add(cboClientIDNewAS);
                    cboClientIDNewAS.BringToFront();
                    cboClientIDNewAS.SelectedIndexChanged += new System.EventHandler(cboClientIDNewAS_SelectedIndexChanged);
                }
                else
                {
                    cboClientIDNewAS.SelectedIndexChanged -= new System.EventHandler(cboClientIDNewAS_SelectedIndexChanged);
                    this.Controls.Remove(cboClientIDNewAS);
                }
            }
        }
        #endregion

        #region Button Control Action
        private void btnAmmendS_Enter(object sender, EventArgs e)
        {
            Button_Enter(sender, e);
        }

        private void btnAmmendS_Leave(object sender, EventArgs e)
        {
            Button_Leave(sender, e);
        }

        /// <summary>
        /// Called from Load, so the hover and click images work only after the control has loaded.
        /// </summary>
        private void _initMouseHoverIcons()
        {

            htIcons = new Hashtable();
            htIcons.Add(btnAmmendS.Name + "_normal", Properties.Resources.btnamd_normal);
            htIcons.Add(btnAmmendS.Name + "_hover", Properties.Resources.btnamd_hover);
            htIcons.Add(btnAmmendS.Name + "_click", Properties.Resources.btnamd_click);

            htIcons.Add(btnResetAmd.Name + "_normal", Properties.Resources.btnresetamd_normal);
            htIcons.Add(btnResetAmd.Name + "_hover", Properties.Resources.btnresetamd_hover);
            htIcons.Add(btnResetAmd.Name + "_click", Properties.Resources.btnresetamd_click);

        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                ((Button)sender).Cursor = Cursors.Hand;
            }
            catch { }
        }

        private void Button_Enter(object sender, EventArgs e)
        {
            // Before Load the image table is null and the focus and mouse handlers do nothing.
            if (htIcons == null) return;
            try
            {
                Button btn = (Button)sender;
                btn.Cursor = Cursors.Hand;
                btn.BackgroundImage = (Image)htIcons[btn.Name + "_hover"];
            }
            catch { }
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            if (htIcons == null) return;
            try
            {
                ((Button)sender).Cursor = Cursors.Default;
            }
            catch { }
        }

        private void Button_Leave(object sender, EventArgs e)
        {
            if (htIcons == null) return;
            try
            {
                Button btn = (Button)sender;
                btn.Cursor = Cursors.Default;
                btn.BackgroundImage = (Image)htIcons[btn.Name + "_normal"];
            }
            catch { }
        }

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (htIcons == null) return;
            try
            {
                Button btn = (Button)sender;
                btn.Cursor = Cursors.Hand;
                btn.BackgroundImage = (Image)htIcons[btn.Name + "_click"];
            }
            catch { }
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            if (htIcons == null) return;
            try
            {
                Button btn = (Button)sender;
                btn.Cursor = Cursors.Hand;
                btn.BackgroundImage = (Image)htIcons[btn.Name + "_hover"];
            }
            catch { }
        }
        #endregion

        private void btnResetAmd_Click(object sender, EventArgs e)
        {
            this.clearTextData();
        }

        private void txtPriceNewAS_KeyPress(object sender, KeyPressEventArgs e)
        { //Numeric Textbox
            // Accepts only digits and backspace (character 8); every other key, including a
            // decimal point or minus sign, is swallowed.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(8))
            {
                e.Handled = true;
            }
        }

        private void txtLotNewAS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(8))
            {
                e.Handled = true;
            }
        }

        private void txtLotNewAS_Leave(object sender, EventArgs e)
        {

            // Leaving the lot or price box refreshes the stock balance, so the short-sell check in
            // InitSavingAS sees a recent value.
            cboClientIDNewAS_SelectedIndexChanged(sender, e);
        }

        private void txtPriceNewAS_Leave(object sender, EventArgs e)
        {

            cboClientIDNewAS_SelectedIndexChanged(sender, e);
        }

        #region Object class variables
        /// <summary>
        /// Assigned as a whole by InitSavingAS; a default instance has IsSave false and all strings
        /// null.
        /// </summary>
        private struct AmmendVar
        {
            public bool IsSave;
            public string SaveStatus;
            public string OrderStatus;
            public string BasketOrder;
            public string OrderExpire;
            public string ExpireTime;
            public string DoneVolume;

            public AmmendVar(bool isSave, string saveStatus, string orderStatus, string basketOrder, string orderExpire, string expireTime, string doneVolume)
            {
                this.IsSave = isSave;
                this.SaveStatus = saveStatus;
                this.OrderStatus = orderStatus;
                this.BasketOrder = basketOrder;
                this.OrderExpire = orderExpire;
                this.ExpireTime = expireTime;
                this.DoneVolume = doneVolume;
            }
        }
        #endregion

    }
}
