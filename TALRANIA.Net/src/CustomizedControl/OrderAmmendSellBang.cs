/*
 * Loads one existing order, shows it in read-only and hidden "previous" boxes, copies it into
 * editable "new" boxes, and sends an amended limit order over the remote trading socket. Load
 * attaches three handlers on the shared dataset, then SetFilterCondition fills both sets of boxes
 * and subscribes quotes, and getStockBalance asks for a balance whose reply rewrites the new
 * balance box. A one-second timer and the send button both reprice from the best bid (the offer
 * when side is "B") by two tick steps from the PriceFraksi table. BtnAmmendSClick checks
 * connection, portfolio and PIN state, lets InitSavingAS validate and choose status codes into
 * _ammendS, then builds the request, commits the order row, sends it and raises
 * OnAmendSellSendClick. Much of the state lives in box texts rather than fields, so the order in
 * which boxes are written matters to later reads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.Net.Data;
using System.Globalization;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// A WinForms user control that holds one amendment at a time. The send path reads many hidden
    /// boxes back, so a box that is not visible can still change what is sent.
    /// </summary>
    public class OrderAmmendSellBang : UserControl
    {
        /// <summary>
        /// Layout name given to the string constructor. Load passes it on to
        /// OrderAmmendSellMiniLoad.
        /// </summary>
        private string layoutfile;
        /// <summary>
        /// Quote key built in SetFilterCondition from stock and board, exposed through
        /// getLastStockID.
        /// </summary>
        private string lastStockId;
        /// <summary>
        /// Shares per lot for the loaded stock, from Program.GetStockLotSize. Balances and volumes
        /// are divided by it and lots multiplied by it, and it stays 0 until an order has been
        /// loaded.
        /// </summary>
        private double lotSize;
        /// <summary>
        /// Order id last passed to SetFilterCondition. It is kept even when no row matched. The
        /// send path and the Enter handler look the row up again by this id instead of caching the
        /// row.
        /// </summary>
        private string currentOrderID;
        /// <summary>
        /// Re-entry guard used only by pnlAmmendS_Enter.
        /// </summary>
        private bool selectingPrice;
        private string strPinNumber = "";
        private bool bolSavePIN = false;
        /// <summary>
        /// Set when RequestLoginPIN succeeds and cleared by the first matching accepted or denied
        /// reply. The two PIN handlers act only while it is true.
        /// </summary>
        private bool LoginPin = false;
        /// <summary>
        /// "S" for sell. It is protected, so a subclass can set "B". That switches the quote price
        /// to the offer, turns the tick steps upward and flips the clipboard test in Load.
        /// </summary>
        protected string side = "S";
        /// <summary>
        /// Result of InitSavingAS, read by BtnAmmendSClick when building the request. IsSave false
        /// means send nothing.
        /// </summary>
        private struct AmmendVar
        {
            public bool IsSave;
            /// <summary>
            /// "a" when the old status box reads "o", otherwise "A".
            /// </summary>
            public string SaveStatus;
            /// <summary>
            /// "o" for an open order, otherwise "a".
            /// </summary>
            public string OrderStatus;
            /// <summary>
            /// "1" for an open order, otherwise "0".
            /// </summary>
            public string BasketOrder;
            /// <summary>
            /// "1", "S" or "G" from the checked expire option, or "" when none is checked.
            /// </summary>
            public string OrderExpire;
            /// <summary>
            /// Text produced by GetExpireTime for the chosen code.
            /// </summary>
            public string ExpireTime;
            /// <summary>
            /// Formatted Value of the hidden done box, or "0" when its text is empty.
            /// </summary>
            public string DoneVolume;

            public AmmendVar(bool isSave, string saveStatus, string orderStatus, string basketOrder, string orderExpire, string expireTime, string doneVolume)
            {
                IsSave = isSave;
                SaveStatus = saveStatus;
                OrderStatus = orderStatus;
                BasketOrder = basketOrder;
                OrderExpire = orderExpire;
                ExpireTime = expireTime;
                DoneVolume = doneVolume;
            }
        }

        /// <summary>
        /// Rebuilt on every InitSavingAS call and read by BtnAmmendSClick straight afterwards. No
        /// other method depends on its value.
        /// </summary>
        private AmmendVar _ammendS;
        /// <summary>
        /// One framer per control that turns each save request into the byte frame written to the
        /// trading socket.
        /// </summary>
        private TALRANIA.ProtocolFraming.RemoteTrading.RemoteTradingFraming _RTframing = new TALRANIA.ProtocolFraming.RemoteTrading.RemoteTradingFraming();
        /// <summary>
        /// Owns timer1, so disposing the components also stops the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TextBox txtTradingAccountAS;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.RadioButton optGoodTillCancelAS;
        private System.Windows.Forms.RadioButton optDayOrderAS;
        private System.Windows.Forms.RadioButton optSessionAS;
        private System.Windows.Forms.TextBox txtClientIDAS;
        private System.Windows.Forms.TextBox txtStockIDAS;
        private System.Windows.Forms.TextBox txtBoardAS;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox txtCounterpartAS;
        private System.Windows.Forms.TextBox txtStatusAS;
        private System.Windows.Forms.TextBox txtShotAS;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Button btnAmmendS;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtDoneAS;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtLotAS;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtPriceAS;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtStockBalanceAS;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtAmountAS;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtExpire;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label82;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtVolumeAS;
        private System.Windows.Forms.GroupBox groupBox13;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtVolumeNewAS;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtStockBalanceNewAS;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtAmountNewAS;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtDoneNewAS;
        private System.Windows.Forms.ComboBox cboTradingAccountNewAS;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.RadioButton optGoodTillCancelNewAS;
        private System.Windows.Forms.RadioButton optDayOrderNewAS;
        private System.Windows.Forms.RadioButton optSessionNewAS;
        private System.Windows.Forms.TextBox txtBoardNewAS;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtCounterpartNewAS;
        private System.Windows.Forms.TextBox txtStatusNewAS;
        private System.Windows.Forms.TextBox txtShortNewAS;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.ComboBox cboExpire;
        private System.Windows.Forms.Label label3;
        public Janus.Windows.GridEX.EditControls.NumericEditBox txtLotNewAS;
        public Janus.Windows.GridEX.EditControls.NumericEditBox txtPriceNewAS;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblInvestorType;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.TextBox txtStockIDNewAS;

        /// <summary>
        /// Leaves layoutfile null. Everything else, including the timer that starts ticking at
        /// once, is set up by InitializeComponent.
        /// </summary>
        public OrderAmmendSellBang()
        {
            InitializeComponent();
        }

        public OrderAmmendSellBang(string orderListAmmendSLayout)
        {
            // Stored before InitializeComponent and read only later, when Load runs.
            layoutfile = orderListAmmendSLayout;
            InitializeComponent();
        }

        /// <summary>
        /// Stays null until SetFilterCondition gets past its row and user checks.
        /// </summary>
        public string getLastStockID
        {
            get
            {
                return lastStockId;
            }
        }

        /// <summary>
        /// PIN passed to the login-PIN request made before sending.
        /// </summary>
        public string txtPinInput
        {
            get
            {
                return strPinNumber;
            }
            set
            {
                strPinNumber = value;
            }
        }

        /// <summary>
        /// Only stored and returned within this class.
        /// </summary>
        public bool BolSavePIN
        {
            get
            {
                return bolSavePIN;
            }
            set
            {
                bolSavePIN = value;
            }
        }
        /// <summary>
        /// Raised after an amendment has been sent.
        /// </summary>
        public event EventHandler<EventArgs> OnAmendSellSendClick = null;

        /// <summary>
        /// Load handler. The handlers are attached before the order is loaded, so the balance reply
        /// requested at the end of OrderAmmendSellMiniLoad finds its handler in place.
        /// </summary>
        public void OrderAmmendSellMini_Load(object sender, System.EventArgs e)
        {
            if (DesignMode) return;
            // When the Orig clipboard entry is "B", no handlers are attached and no order is
            // loaded. Removing them later in CloseEventHandlerForm is then a no-op.
            if (Program.DSetTALRANIA.CommonClipBoard.Get(TALRANIA.Net.Data.EnumClipboardName.Orig) == (side == "S" ? "B" : "S")) return;
            Program.DSetTALRANIA.OnStockBalanceLastData += DSetTALRANIA_OnStockBalanceLastData;
            Program.DSetTALRANIA.OnLogPinAccepted += DSetTALRANIA_OnLogPinAccepted;
            Program.DSetTALRANIA.OnLogPinDenied += DSetTALRANIA_OnLogPinDenied;
            OrderAmmendSellMiniLoad(layoutfile);
        }

        /// <summary>
        /// Acts only on replies for the logged-in user while this control is waiting for its own
        /// PIN request. The flag is cleared first so a repeated reply does nothing.
        /// </summary>
        private void DSetTALRANIA_OnLogPinDenied(object sender, RTLogOnPinDeniedEventArgs e)
        {
            // User ids are compared without regard to case.
            if ((Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper()) && (LoginPin))
            {
                LoginPin = false;
                MessageBox.Show(e.Data.Reason);
            }
        }

        /// <summary>
        /// Re-runs the whole send path from the top, including the connection, portfolio and PIN
        /// checks.
        /// </summary>
        private void DSetTALRANIA_OnLogPinAccepted(object sender, RTLogOnPinEventArgs e)
        {
            // The flag is cleared before the send is re-run. If PINState is still non-zero, that
            // run requests a PIN again and sets the flag anew.
            if ((Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper()) && (LoginPin))
            {
                LoginPin = false;
                // The sender here is the dataset, not the button. BtnAmmendSClick never reads its
                // sender.
                BtnAmmendSClick(sender, new EventArgs());
            }
        }

        private void DSetTALRANIA_OnStockBalanceLastData(object sender, StockBalanceDataEventArgs e)
        {
            // The balance event is raised on the shared dataset for every request. Replies for
            // another client or stock are ignored, comparing without case or surrounding spaces.
            if (e.ClientID.ToUpper().Trim() != txtClientIDAS.Text.ToUpper().Trim()) return;
            if (e.StockID.ToUpper().Trim() != txtStockIDAS.Text.ToUpper().Trim()) return;

            // TryParse leaves 0 on failure, so an empty or unreadable volume, done or balance
            // counts as 0 in the sum.
            double balance = 0, vol = 0, done = 0;
            double.TryParse(txtVolumeAS.Text, out vol);
            double.TryParse(txtDoneAS.Text, out done);

            // The balance arrives as text and goes through the same lenient parse.
            double.TryParse(e.Balance, out balance);
            // New balance in lots is this order's unfilled lots plus the whole lots held. Only the
            // held part is floored. With volume 5000, done 1000, lot size 100 and balance 2550,
            // this gives 40 + 25 = 65.
            txtStockBalanceNewAS.Text = (((vol - done) / lotSize) + Math.Floor((balance) / lotSize)).ToString("##,##0");
        }

        /// <summary>
        /// The owner must call this before discarding the control. Dispose does not detach these
        /// shared dataset events.
        /// </summary>
        public void CloseEventHandlerForm()
        {
            // Once detached, later balance replies no longer rewrite this control's new balance
            // box.
            Program.DSetTALRANIA.OnStockBalanceLastData -= DSetTALRANIA_OnStockBalanceLastData;
            Program.DSetTALRANIA.OnLogPinAccepted -= DSetTALRANIA_OnLogPinAccepted;
            Program.DSetTALRANIA.OnLogPinDenied -= DSetTALRANIA_OnLogPinDenied;
        }

        /// <summary>
        /// Focus is moved only for a sell order whose EntryBy contains the current user id.
        /// </summary>
        private void pnlAmmendS_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode) return;
            // The row is looked up fresh, so a status or side change since loading is seen.
            S21DSet.OrderRow order = TALRANIA.Net.Data.S21DSet.Helper.Order.GetSingleByOrderID(currentOrderID);
            if (order == null) return;
            // This test uses a case-sensitive substring match, unlike the case-insensitive
            // equality in SetFilterCondition and the PIN handlers.
            if (!order.EntryBy.Contains(Program.DSetTALRANIA.LoginData.UserId)) return;
            if (order.BuySell != side || selectingPrice) return;
            // Under Mono, Select raises the panel's Enter again; the flag stops the recursion.
            selectingPrice = true;
            txtPriceAS.Select();
            selectingPrice = false;
        }

        /// <summary>
        /// Runs from the button, the Enter key and the PIN-accepted handler. The guards run in a
        /// fixed order: connection, portfolio, PIN, then stock. The PIN path is the only one that
        /// can resume on its own.
        /// </summary>
        public void BtnAmmendSClick(object sender, System.EventArgs e)
        {
            if (DesignMode) return;
            // Stays 0 when no quote is found.
            double p = 0;
            if (Program._boolConnectionLost == true)
            {
                show_warning_message_box("Connection Lost, Please wait after Connection established to send order");
                return;
            }
            if (!Program._CPorfolioLoaded)
            {
                show_warning_message_box("Porfolio data not loaded, Please wait...");
                return;
            }
            // Any non-zero PIN state asks for the PIN and stops here. If the request is made, the
            // send is resumed by DSetTALRANIA_OnLogPinAccepted.
            if (Program.PINState != 0)
            {
                // When RequestLoginPIN returns false the flag stays clear, so a later reply is
                // ignored and the user has to press the button again.
                if (Program.AppFrmMain.RequestLoginPIN(strPinNumber)) LoginPin = true;
                return;
            }

            // An empty stock field means SetFilterCondition found no usable order, so nothing is
            // priced or sent.
            if (txtStockIDNewAS.Text.Trim() == "") return;

            var quote = Program.DSetTALRANIA.Quote.FindByCode(txtStockIDNewAS.Text);
            if (quote != null)
            {
                p = side == "S" ? quote.BidPrice : quote.OfferPrice;
            }
            // Reprices two ticks below the bid (a buy: above the offer). Each pass looks up the tick band containing the
            // price as it now stands, so the second step uses the band of the already lowered
            // price. With a band of step 5 covering the bid, a bid of 1000 becomes 990. A pass
            // that finds no band leaves the price as it is.
            for (int i = 0; i < 2; i++)
            {
                // A band matches when PriceFrom <= p <= PriceTo. If several rows match, the first
                // one returned is used.
                var priceFraksi = (S21DSet.PriceFraksiRow[])Program.DSetTALRANIA.PriceFraksi.Select("PriceFrom <= " + p.ToString() + " and PriceTo >= " + p.ToString());
                if (priceFraksi != null && priceFraksi.Length > 0)
                {
                    p += side == "S" ? -priceFraksi[0].Fraksi : priceFraksi[0].Fraksi;
                }
            }
            // The new price must be written before InitSavingAS runs, because that method reads it
            // back from this box. With no quote the price stays 0, and InitSavingAS then rejects
            // the amendment.
            txtPriceNewAS.Text = p.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);

            // The validation outcome is read from _ammendS, not returned, so it has to be checked
            // right after this call.
            InitSavingAS();
            if (_ammendS.IsSave)
            {
                S21DSet.OrderRow rwOrder = null;
                rwOrder = S21DSet.Helper.Order.GetSingleByOrderID(currentOrderID);
                // The client is looked up by the label that SetFilterCondition filled from the
                // order row.
                S21DSet.ClientRow drClient = Program.DSetTALRANIA.Client.FindByClientID(lblClientId.Text);
                // Used as the compliance id when the client row is not found.
                string nasabah = "123456789054321";
                if (drClient != null) nasabah = drClient.ComplianceID;
                // Supplies the stock's Liquidity for the request.
                S21DSet.StockRow drStock = Program.DSetTALRANIA.Stock.FindByStockID(txtStockIDNewAS.Text);
                string liq = drStock.Liquidity;
                int book = drStock.Lot;
                string strExpire = "";
                // The same option-to-code mapping as in InitSavingAS. When more than one option is
                // checked the later test wins, so "G" beats "S" and "S" beats "1".
                if (optDayOrderNewAS.Checked) strExpire = "1";
                if (optSessionNewAS.Checked) strExpire = "S";
                if (optGoodTillCancelNewAS.Checked) strExpire = "G";
                GetExpireTime(strExpire);

                DateTime time = DateTime.Now;
                // Seeds the client order id with the milliseconds since midnight. At 09:30:15.250
                // that is 250 + 15000 + 1800000 + 32400000 = 34215250.
                Program.DSetTALRANIA.ClientOrderId = time.Millisecond + time.Second * 1000 + time.Minute * 60000 + time.Hour * 3600000;

                // The request is filled field by field. Its text formats must match what the
                // framer and the dataset expect.
                RTOrderSaveDataRequest data = new RTOrderSaveDataRequest();
                {
                    // OrderId and PrevOrderId both carry the old order's id.
                    data.OrderId = rwOrder.OrderID.ToString();
                    // The post-increment sends the seeded value and leaves the counter one above
                    // it.
                    data.ClientOrderId = (Program.DSetTALRANIA.ClientOrderId++).ToString(CultureInfo.InvariantCulture);
                    data.MarketOrderId = "0";
                    // Month, day and two-digit year, with "/" separators because of the invariant
                    // culture.
                    data.OrderDate = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
                    data.MarketId = rwOrder.MarketID;
                    // Board and stock come from the previous-order boxes, while price and lot come
                    // from the new ones.
                    data.BoardId = txtBoardAS.Text;
                    data.BrokerId = txtCounterpartAS.Text;
                    data.BuySell = side;
                    // Every amendment from this control is sent as a limit order, "LO".
                    data.OrderType = "LO";
                    data.OrderExpire = strExpire;
                    data.ExpireTime = _ammendS.ExpireTime;
                    data.StockId = txtStockIDAS.Text;
                    data.StockType = "";
                    data.StockOptionId = "";
                    data.Scriptless = "1";
                    data.LotInShare = lotSize.ToString();
                    data.Advertisement = "0";
                    data.ClientId = lblClientId.Text;
                    data.InvestorType = rwOrder.Nationality;
                    data.CurrencyId = "IDR";
                    data.CounterpartUserId = "";
                    data.CounterpartInvestorType = "";
                    // This is the freshly repriced p. Any price typed into the box before pressing
                    // the button has already been replaced and is not what gets sent.
                    data.OrderPrice = p.ToString("#,##0", CultureInfo.InvariantCulture);
                    // Lot and price are sent with invariant thousands separators, so 1500 lots is
                    // sent as "1,500".
                    data.OrderLot = Convert.ToDouble(txtLotNewAS.Value, CultureInfo.InvariantCulture).ToString("#,##0", CultureInfo.InvariantCulture);
                    data.BasketOrder = _ammendS.BasketOrder;
                    data.BasketSendTime = "00:00:00";
                    data.OrderStatus = _ammendS.OrderStatus;
                    data.TradeLimit = "0";
                    // The display text of the balance box, group separators included, for example
                    // "1,250".
                    data.StockBalance = txtStockBalanceNewAS.Text;
                    data.OverLimit = "0";
                    // txtShortNewAS was just set by InitSavingAS. A confirmed short leaves it at
                    // "N", so "0" is sent in that case too.
                    data.Short = (txtShortNewAS.Text == "Y" ? "1" : "0");
                    // The office, sales, dealer and controller ids are all empty when no client
                    // row was found.
                    data.ClientOfficeId = (drClient != null ? drClient.OfficeID : "");
                    data.SalesId = (drClient != null ? drClient.SalesPersonID : "");
                    data.DealerId = (drClient != null ? drClient.DealerID : "");
                    data.ControllerId = (drClient != null ? drClient.ControllerID : "");
                    data.DoneVolume = _ammendS.DoneVolume;
                    data.EntryTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                    data.EntryBy = Program.DSetTALRANIA.LoginData.UserId;
                    data.EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId;
                    data.SaveStatus = _ammendS.SaveStatus;
                    data.UserId = Program.DSetTALRANIA.LoginData.UserId;
                    data.NewClientId = lblClientId.Text;
                    // Falls back to the order row's nationality when no client row exists.
                    data.NewInvestorType = (drClient != null ? drClient.Nationality : rwOrder.Nationality);
                    data.NewTradeLimit = "0";
                    data.NewOverLimit = "0";
                    data.Liquidity = liq;
                    data.CurrentRatio = "0";
                    data.Counter = "0";
                    data.TotalCounterSplit = "1";
                    // Formatted in the current culture, unlike the lot and price above.
                    data.OldLot = (txtLotAS.Value).ToString();
                    data.PrevOrderId = rwOrder.OrderID.ToString();
                    data.ComplianceID = nasabah;
                    data.PriceDone = "0";
                    // An open order is marked "A" locally. AcceptChanges then commits the edit
                    // before the frame goes out.
                    rwOrder.OrderStatus = (txtStatusAS.Text == "o" ? "A" : rwOrder.OrderStatus);
                    rwOrder.LastUpdate = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                    {
                        // AcceptChanges commits every pending change in the Order table, not only
                        // this row.
                        Program.DSetTALRANIA.Order.AcceptChanges();
                        byte[] buffer = _RTframing.CreateFrame(data, 0);
                        // The frame is written to the remote trading client socket. The local copy
                        // is added to the dataset only after this line.
                        Program.RTradeComm.ClientSocket.SendDataRT(buffer);

                        Program.DSetTALRANIA.AddDataOrder(data);
                    }
                }
            }
            // Raised only after a send. An aborted InitSavingAS leaves IsSave false.
            if (_ammendS.IsSave && OnAmendSellSendClick != null)
            {
                OnAmendSellSendClick(this, new EventArgs());
            }

        }

        /// <summary>
        /// Checks the new price and lot, runs the short test, picks the status codes and stores the
        /// result in _ammendS. On the way it may change txtShortNewAS, txtStatusNewAS and
        /// txtStatusAS, which the send path then reads.
        /// </summary>
        private void InitSavingAS()
        {
            // Starts from the default snapshot, whose IsSave is false. Every early return below
            // therefore leaves the caller's send and event skipped.
            _ammendS = new AmmendVar();
            // Stays "0" unless the short test below runs.
            string total_controller = "0";//total controler di users
            // Every refusing branch returns early, so this is true on each path that reaches the
            // final assignment.
            bool save = false;
            string save_status = "";
            string order_status = "";
            string basket_status = "";
            string expire_status = "";
            string expire_time = "";
            string old_done = "0";

            if (txtPriceNewAS.Value.ToString() == "0")
            {
                save = false;
                show_warning_message_box("Data invalid!");
                return;
            }
            else
            {
                save = true;
            }

            // Compares the formatted values of price and lot. An amendment that changes neither is
            // refused.
            if (txtPriceAS.Value.ToString() == txtPriceNewAS.Value.ToString() && txtLotAS.Value.ToString() == txtLotNewAS.Value.ToString())
            {
                save = false;
                show_warning_message_box("Amend batal! Tidak ada perubahan data!");
                return;
            }
            else save = true;

            // Short test: whole lots still to sell against whole lots in the new balance. That
            // balance already counts this order's unfilled lots, so re-selling them is not short.
            // With new volume 7000, done 1000 and lot size 100 that is 60 lots, which is short
            // only if the balance is under 60.
            if ((Math.Floor((Convert.ToDouble(txtVolumeNewAS.Text, CultureInfo.InvariantCulture) - Convert.ToDouble(txtDoneAS.Text, CultureInfo.InvariantCulture)) / lotSize)) > Math.Floor(Double.Parse(txtStockBalanceNewAS.Text)))
            {
                // Only a user whose AsController is "1" may confirm a short amendment. Any other
                // user gets Short "Y" and is stopped below.
                total_controller = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId).AsController;
                if (total_controller == "1")
                {
                    // No is the default button, so pressing Enter at this prompt refuses the
                    // amendment.
                    if (MessageBox.Show("Order Short, Lanjutkan?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                    {
                        save = false;
                        return;
                    }
                    else
                    {
                        save = true;
                        // After confirmation Short is set to "N", so the status codes come from
                        // the plain branches further down.
                        txtShortNewAS.Text = "N";
                    }
                }
                else
                {
                    txtShortNewAS.Text = "Y";
                }
            }
            else
            {
                txtShortNewAS.Text = "N";
            }

            if (txtShortNewAS.Text == "Y")
            {
                if (total_controller == "1")
                {
                    if (txtStatusAS.Text == "o")
                    {
                        basket_status = "1";
                        save_status = "a";
                        order_status = "o";
                    }
                    else
                    {
                        basket_status = "0";
                        save_status = "A";
                        order_status = "a";
                    }
                }
                else
                {
                    // A non-controller short is refused here. Status shows "R" and nothing is
                    // sent.
                    txtStatusNewAS.Text = "R";
                    order_status = "R";
                    show_warning_message_box("Short Sell, Order Canceled!");
                    return;
                }
            }
            else if (txtStatusAS.Text == "o")
            {
                basket_status = "1";
                save_status = "a";
                order_status = "o";
                txtStatusAS.Text = "o";
            }
            else
            {
                basket_status = "0";
                // Any other status gives "a", "A" and "0".
                save_status = "A";
                order_status = "a";
                // Writing "a" here makes the send path's test for "o" fail, so the local order row
                // keeps its own status.
                txtStatusAS.Text = "a";
            }

            // Each checked option overwrites the one before it, so "G" wins over "S" and "S" over
            // "1". With none checked, both values stay "".
            if (optDayOrderNewAS.Checked)
            {
                expire_status = "1";
                expire_time = GetExpireTime("1");
            }
            if (optSessionNewAS.Checked)
            {
                expire_status = "S";
                expire_time = GetExpireTime("S");
            }
            if (optGoodTillCancelNewAS.Checked)
            {
                expire_status = "G";
                expire_time = GetExpireTime("G");
            }

            // Uses the hidden new done box, which SetFilterCondition filled from the row's
            // DoneVolume.
            if (!string.IsNullOrEmpty(txtDoneNewAS.Text)) old_done = txtDoneNewAS.Value.ToString();
            // The only place where IsSave can become true.
            _ammendS = new AmmendVar(save, save_status, order_status, basket_status, expire_status, expire_time, old_done);
        }

        /// <summary>
        /// SetFilterCondition fills lblClientId, and getStockBalance returns on an empty client id,
        /// so the balance request must come second.
        /// </summary>
        private void OrderAmmendSellMiniLoad(string OrderListAmmendSLayout)
        {
            if (DesignMode) return;

            // The order id is taken from the OrderAmendSell clipboard entry.
            SetFilterCondition(Program.DSetTALRANIA.CommonClipBoard.Get(TALRANIA.Net.Data.EnumClipboardName.OrderAmendSell));

            getStockBalance(lblClientId.Text);
        }

        /// <summary>
        /// "1" expires today at 16:15 and "S" today at 12:00. Any other code, including "" or "G",
        /// gets the fixed far date.
        /// </summary>
        private static string GetExpireTime(string StrDateExp)
        {
            string strTime = "";
            switch (StrDateExp)
            {
                case "1":
                    // Month/day/year with "/" separators from the invariant culture, followed by a
                    // fixed time of day.
                    strTime = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + " 16:15:00";
                    break;
                case "S":
                    strTime = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + " 12:00:00";
                    break;
                default:
                    strTime = "12/31/2029 16:15:00";
                    break;
            }
            return strTime;
        }

        /// <summary>
        /// Lot changes update both volume and amount. With 10 lots, price 1000 and lot size 100,
        /// volume is 1,000 and amount 1,000,000.
        /// </summary>
        private void txtLotNewAS_TextChanged(object sender, EventArgs e)
        {
            // A failed parse writes "0" back into that box, which raises its TextChanged again and
            // recomputes from 0.
            double lot = 0, price = 0;
            if (!double.TryParse(txtLotNewAS.Value.ToString(), out lot)) txtLotNewAS.Text = "0";
            if (!double.TryParse(txtPriceNewAS.Value.ToString(), out price)) txtPriceNewAS.Text = "0";
            // Volume is formatted "N0" in the current culture. Amount below uses invariant text
            // with no grouping.
            txtVolumeNewAS.Value = (lot * lotSize).ToString("N0");
            txtAmountNewAS.Value = (lot * price * lotSize).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Price affects only the amount. Volume depends on lots alone.
        /// </summary>
        private void txtPriceNewAS_TextChanged(object sender, EventArgs e)
        {
            double lot = 0, price = 0;
            if (!double.TryParse(txtLotNewAS.Value.ToString(), out lot)) txtLotNewAS.Text = "0";
            if (!double.TryParse(txtPriceNewAS.Value.ToString(), out price)) txtPriceNewAS.Text = "0";
            // Like the lot handler, resets an unreadable lot or price box to "0".
            txtAmountNewAS.Value = (lot * price * lotSize).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Public, so the owner can load another order into the same instance while the dataset
        /// handlers stay attached. It copies one order row into both the previous and the new
        /// boxes, so an amendment starts from the order's current values.
        /// </summary>
        public void SetFilterCondition(string orderId)
        {
            // The stock field is cleared first, so a missing or foreign order leaves it empty.
            // That blocks sending and stops the timer from finding a quote.
            txtStockIDNewAS.Text = "";
            currentOrderID = orderId;
            TALRANIA.Net.Data.S21DSet.OrderRow rwOrder = TALRANIA.Net.Data.S21DSet.Helper.Order.GetSingleByOrderID(orderId);
            // No matching row leaves every box except the stock box as it was.
            if (rwOrder == null) return;
            // A user with status 4 may load only orders whose EntryBy is their own user id.
            if (((Program.StatusUser == 4) && (rwOrder.EntryBy.ToUpper() != Program.DSetTALRANIA.LoginData.UserId.ToUpper())))
                return;

            // The previous-order boxes are filled first. The balance handler and the send path
            // read client, board and stock from them.
            txtClientIDAS.Text = rwOrder.ClientID;
            txtBoardAS.Text = rwOrder.BoardID;
            txtStockIDAS.Text = rwOrder.StockID;
            txtPriceAS.Text = rwOrder.OrderPrice;
            txtVolumeAS.Text = rwOrder.OrderVolume.ToString("#,##0");
            txtLotAS.Text = rwOrder.OrderLot;
            txtAmountAS.Text = rwOrder.Amount.ToString("#,##0");
            txtDoneAS.Text = rwOrder.DoneVolume.ToString("#,##0");
            txtStockBalanceAS.Text = rwOrder.StockBalance;
            txtStatusAS.Text = rwOrder.OrderStatus;
            txtTradingAccountAS.Text = rwOrder.Nationality;
            // Must follow the stock assignment above, because the lot size is looked up from that
            // box.
            lotSize = Program.GetStockLotSize(txtStockIDAS.Text);
            // The regular board "RG" uses the bare stock code, and any other board is appended.
            // Stock "ABCD" on board "NG" gives "ABCDNG".
            lastStockId = txtStockIDAS.Text + (txtBoardAS.Text == "RG" ? "" : txtBoardAS.Text);

            // The quote key is registered before the subscription frame is sent.
            Program.IqpInfoComm.InterestingOnQuote(lastStockId);
            send_quote_subscribtion(lastStockId);

            // The price and lot writes below raise their TextChanged handlers. The lot write comes
            // after the volume line, so the volume box ends as lot times lotSize, while the amount
            // line after it restores the row's amount.
            lblClientId.Text = rwOrder.ClientID;
            txtBoardNewAS.Text = rwOrder.BoardID;
            txtStockIDNewAS.Text = rwOrder.StockID;
            txtPriceNewAS.Text = rwOrder.OrderPrice;
            txtVolumeNewAS.Text = rwOrder.OrderVolume.ToString("#,##0");
            txtLotNewAS.Text = rwOrder.OrderLot;
            txtAmountNewAS.Text = rwOrder.Amount.ToString("#,##0");
            txtDoneNewAS.Text = rwOrder.DoneVolume.ToString("#,##0");
            // The row's stored balance is shown until the balance reply replaces it.
            txtStockBalanceNewAS.Text = rwOrder.StockBalance;
            txtStatusNewAS.Text = rwOrder.OrderStatus;
            cboTradingAccountNewAS.Text = rwOrder.Nationality;
            // An unknown expire code leaves the options and the combo as they were, and txtExpire
            // then copies whatever text the combo still holds.
            switch (rwOrder.OrderExpire)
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

        /// <summary>
        /// Subscribes the quote fields this panel reads, among them the bid used for repricing. The
        /// frame text is sent as UTF-8 bytes.
        /// </summary>
        private void send_quote_subscribtion(string StockCodeA)
        {
            // Reuses the framer that belongs to the quote connection rather than creating one.
            TALRANIA.ProtocolFraming.IqpFraming.IqpProtocolFraming _framing = Program.IqpInfoComm.IQPlusFraming;
            TALRANIA.ProtocolFraming.IqpFraming.SubscribtionFrameData data = new TALRANIA.ProtocolFraming.IqpFraming.SubscribtionFrameData();
            {
                // Only this stock and these nine fields go into the frame.
                data.Clear();
                data.SubscribeStock(StockCodeA);
                data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.PriceChange);
                data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.LastTradedPrice);
                data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BidPrice);
                data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.OfferPrice);
                data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BidVolume);
                data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.OfferVolume);
                data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.TradableVolume);
                data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.TradableValue);
                data.SubscribeField(TALRANIA.ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.TotalFrequency);

                Program.IqpInfoComm.ClientSocket.SendDataIqp(System.Text.Encoding.UTF8.GetBytes(_framing.CreateFrame(data)));
            }
        }

        /// <summary>
        /// Down sends TAB to move focus forward, and Up sends Shift+TAB ("+" in SendKeys) to move
        /// it back.
        /// </summary>
        private void OrderAmmendSellMini_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch ((e.KeyCode))
            {
                // Enter moves focus on and also submits the amendment.
                case Keys.Return:
                    {
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                        BtnAmmendSClick(sender, new EventArgs());
                        break;
                    }

                case Keys.Down:
                    {
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                        break;
                    }

                case Keys.Up:
                    {
                        System.Windows.Forms.SendKeys.Send("+{TAB}");
                        break;
                    }
            }
        }

        /// <summary>
        /// Warning box with a single OK button and right-aligned text.
        /// </summary>
        private static void show_warning_message_box(string message)
        {
            MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning
            , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        /// <summary>
        /// The reply arrives through DSetTALRANIA_OnStockBalanceLastData, which rewrites the new
        /// balance field. Both client fields are filled from the same order row in
        /// SetFilterCondition.
        /// </summary>
        private void getStockBalance(string _clientId)
        {
            // The argument is only tested for emptiness. The request itself uses the
            // previous-order client box and the new stock and board boxes.
            if (DesignMode) return;
            if (_clientId == "") return;
            var client = Program.DSetTALRANIA.Client.FindByClientID(lblClientId.Text);
            if (client != null)
            {
                lblInvestorType.Text = client.Nationality;
            }
            // The reply arrives later on the shared dataset, so the balance box is not up to date
            // when this method returns.
            Program.RTradeComm.RequestStockBalanceClient(txtClientIDAS.Text, txtStockIDNewAS.Text, txtBoardNewAS.Text);
        }

        /// <summary>
        /// The list holds only "Session" and "Day Order". Any other text leaves the expire option
        /// as it was.
        /// </summary>
        private void cboExpire_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Resets only the client label and the new-order boxes. The previous-order boxes,
        /// currentOrderID and lotSize keep their values.
        /// </summary>
        public void clearTextData()
        {
            lblClientId.Text = "";
            txtStockIDNewAS.Text = "";
            txtPriceNewAS.Text = "";
            txtAmountNewAS.Text = "";
            txtBoardNewAS.Text = "";
            txtStockIDNewAS.Text = "0";
            txtLotNewAS.Text = "";
        }

        public void OrderAmmendSellMini_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignMode) return;
        }

        /// <summary>
        /// Polls every second until a positive bid arrives, then prices two ticks below it and
        /// stops itself. Nothing in this class turns it back on, so later bid moves are picked up
        /// only when the button recomputes the price. While no bid is seen, the price box is reset
        /// to 0 each tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (DesignMode) return;
            double p = 0;
            // Keyed by the bare stock code in the new stock box, which stays empty until an order
            // loads.
            var quote = Program.DSetTALRANIA.Quote.FindByCode(txtStockIDNewAS.Text);
            if (quote != null)
            {
                p = side == "S" ? quote.BidPrice : quote.OfferPrice;
            }
            if (p > 0)
            {
                timer1.Enabled = false;
                for (int i = 0; i < 2; i++)
                {
                    // The same two-step tick loop as in BtnAmmendSClick. Both copies have to
                    // change together to keep the two prices in step.
                    var priceFraksi = (S21DSet.PriceFraksiRow[])Program.DSetTALRANIA.PriceFraksi.Select("PriceFrom <= " + p.ToString() + " and PriceTo >= " + p.ToString());
                    if (priceFraksi != null && priceFraksi.Length > 0)
                    {
                        p += side == "S" ? -priceFraksi[0].Fraksi : priceFraksi[0].Fraksi;
                    }
                }
            }
            txtPriceNewAS.Text = p.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only digits and backspace (char 8) can be typed, so no sign, separator or decimal point
        /// is accepted.
        /// </summary>
        private void txtPriceNewAS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                if (!(e.KeyChar == Convert.ToChar(8)))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The same digit-and-backspace filter as the price box.
        /// </summary>
        private void txtLotNewAS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                if (!(e.KeyChar == Convert.ToChar(8)))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Leaving price or lot refreshes the balance, so the short test in InitSavingAS uses a
        /// recent value.
        /// </summary>
        private void txtPriceNewAS_Leave(object sender, EventArgs e)
        {
            // Passes the previous-order client box, which getStockBalance only checks for
            // emptiness.
            getStockBalance(txtClientIDAS.Text);
        }

        private void txtLotNewAS_Leave(object sender, EventArgs e)
        {
            getStockBalance(txtClientIDAS.Text);
        }

        /// <summary>
        /// components holds timer1, so disposing the control also stops the price polling.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The visible panel, docked left, shows the client, stock, price, lot,
        /// amount and balance boxes and the AMEND button. The previous-order and new-order group
        /// boxes, the volume boxes and the expire combo are hidden but still feed the send path.
        /// timer1 is created enabled with a 1000 ms interval, so it ticks even before Load runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblInvestorType = new System.Windows.Forms.Label();
            this.lblClientId = new System.Windows.Forms.Label();
            this.txtStockBalanceNewAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.txtAmountNewAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.txtExpire = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStockBalanceAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtAmountAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtLotAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtPriceAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtClientIDAS = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.btnAmmendS = new System.Windows.Forms.Button();
            this.label70 = new System.Windows.Forms.Label();
            this.txtLotNewAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label75 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.optDayOrderNewAS = new System.Windows.Forms.RadioButton();
            this.optSessionNewAS = new System.Windows.Forms.RadioButton();
            this.label76 = new System.Windows.Forms.Label();
            this.txtPriceNewAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.txtBoardNewAS = new System.Windows.Forms.TextBox();
            this.txtStockIDNewAS = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.cboExpire = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVolumeNewAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.txtVolumeAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label83 = new System.Windows.Forms.Label();
            this.txtDoneAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtTradingAccountAS = new System.Windows.Forms.TextBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.optGoodTillCancelAS = new System.Windows.Forms.RadioButton();
            this.optDayOrderAS = new System.Windows.Forms.RadioButton();
            this.optSessionAS = new System.Windows.Forms.RadioButton();
            this.txtStockIDAS = new System.Windows.Forms.TextBox();
            this.txtBoardAS = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.txtCounterpartAS = new System.Windows.Forms.TextBox();
            this.txtStatusAS = new System.Windows.Forms.TextBox();
            this.txtShotAS = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optGoodTillCancelNewAS = new System.Windows.Forms.RadioButton();
            this.txtCounterpartNewAS = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtDoneNewAS = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cboTradingAccountNewAS = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.txtShortNewAS = new System.Windows.Forms.TextBox();
            this.txtStatusNewAS = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel4.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.lblInvestorType);
            this.panel4.Controls.Add(this.lblClientId);
            this.panel4.Controls.Add(this.txtStockBalanceNewAS);
            this.panel4.Controls.Add(this.groupBox13);
            this.panel4.Controls.Add(this.txtAmountNewAS);
            this.panel4.Controls.Add(this.groupBox15);
            this.panel4.Controls.Add(this.btnAmmendS);
            this.panel4.Controls.Add(this.label70);
            this.panel4.Controls.Add(this.txtLotNewAS);
            this.panel4.Controls.Add(this.label75);
            this.panel4.Controls.Add(this.groupBox14);
            this.panel4.Controls.Add(this.label76);
            this.panel4.Controls.Add(this.txtPriceNewAS);
            this.panel4.Controls.Add(this.label74);
            this.panel4.Controls.Add(this.label73);
            this.panel4.Controls.Add(this.label67);
            this.panel4.Controls.Add(this.txtBoardNewAS);
            this.panel4.Controls.Add(this.txtStockIDNewAS);
            this.panel4.Controls.Add(this.label71);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(382, 149);
            this.panel4.TabIndex = 4;
            // 
            // lblInvestorType
            // 
            this.lblInvestorType.AutoSize = true;
            this.lblInvestorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvestorType.ForeColor = System.Drawing.Color.Black;
            this.lblInvestorType.Location = new System.Drawing.Point(246, 80);
            this.lblInvestorType.Name = "lblInvestorType";
            this.lblInvestorType.Size = new System.Drawing.Size(114, 13);
            this.lblInvestorType.TabIndex = 135;
            this.lblInvestorType.Text = "InvestorType disini";
            this.lblInvestorType.Visible = false;
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.ForeColor = System.Drawing.Color.Black;
            this.lblClientId.Location = new System.Drawing.Point(74, 8);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(0, 13);
            this.lblClientId.TabIndex = 134;
            // 
            // txtStockBalanceNewAS
            // 
            this.txtStockBalanceNewAS.DecimalDigits = 0;
            this.txtStockBalanceNewAS.Enabled = false;
            this.txtStockBalanceNewAS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockBalanceNewAS.Location = new System.Drawing.Point(249, 29);
            this.txtStockBalanceNewAS.Name = "txtStockBalanceNewAS";
            this.txtStockBalanceNewAS.Size = new System.Drawing.Size(126, 22);
            this.txtStockBalanceNewAS.TabIndex = 127;
            this.txtStockBalanceNewAS.TabStop = false;
            this.txtStockBalanceNewAS.Text = "0";
            // 
            // groupBox13
            // 
            this.groupBox13.BackColor = System.Drawing.Color.Transparent;
            this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox13.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox13.Location = new System.Drawing.Point(359, 163);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox13.Size = new System.Drawing.Size(343, 155);
            this.groupBox13.TabIndex = 133;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Amendment Order Sell";
            this.groupBox13.Visible = false;
            // 
            // txtAmountNewAS
            // 
            this.txtAmountNewAS.DecimalDigits = 0;
            this.txtAmountNewAS.Enabled = false;
            this.txtAmountNewAS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountNewAS.Location = new System.Drawing.Point(70, 77);
            this.txtAmountNewAS.Name = "txtAmountNewAS";
            this.txtAmountNewAS.Size = new System.Drawing.Size(100, 22);
            this.txtAmountNewAS.TabIndex = 126;
            this.txtAmountNewAS.TabStop = false;
            this.txtAmountNewAS.Text = "0";
            // 
            // groupBox15
            // 
            this.groupBox15.BackColor = System.Drawing.Color.Transparent;
            this.groupBox15.Controls.Add(this.txtExpire);
            this.groupBox15.Controls.Add(this.label2);
            this.groupBox15.Controls.Add(this.txtStockBalanceAS);
            this.groupBox15.Controls.Add(this.txtAmountAS);
            this.groupBox15.Controls.Add(this.txtLotAS);
            this.groupBox15.Controls.Add(this.txtPriceAS);
            this.groupBox15.Controls.Add(this.txtClientIDAS);
            this.groupBox15.Controls.Add(this.label81);
            this.groupBox15.Controls.Add(this.label84);
            this.groupBox15.Controls.Add(this.label85);
            this.groupBox15.Controls.Add(this.label87);
            this.groupBox15.Controls.Add(this.label88);
            this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox15.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox15.Location = new System.Drawing.Point(437, 4);
            this.groupBox15.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox15.Size = new System.Drawing.Size(195, 219);
            this.groupBox15.TabIndex = 132;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Current Order";
            this.groupBox15.Visible = false;
            // 
            // txtExpire
            // 
            this.txtExpire.BackColor = System.Drawing.SystemColors.Window;
            this.txtExpire.Enabled = false;
            this.txtExpire.Location = new System.Drawing.Point(86, 189);
            this.txtExpire.Name = "txtExpire";
            this.txtExpire.ReadOnly = true;
            this.txtExpire.Size = new System.Drawing.Size(98, 20);
            this.txtExpire.TabIndex = 140;
            this.txtExpire.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 192);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 139;
            this.label2.Text = "Expire";
            // 
            // txtStockBalanceAS
            // 
            this.txtStockBalanceAS.DecimalDigits = 0;
            this.txtStockBalanceAS.Enabled = false;
            this.txtStockBalanceAS.Location = new System.Drawing.Point(86, 89);
            this.txtStockBalanceAS.Name = "txtStockBalanceAS";
            this.txtStockBalanceAS.Size = new System.Drawing.Size(98, 20);
            this.txtStockBalanceAS.TabIndex = 126;
            this.txtStockBalanceAS.TabStop = false;
            this.txtStockBalanceAS.Text = "0";
            // 
            // txtAmountAS
            // 
            this.txtAmountAS.DecimalDigits = 0;
            this.txtAmountAS.Enabled = false;
            this.txtAmountAS.Location = new System.Drawing.Point(86, 164);
            this.txtAmountAS.Name = "txtAmountAS";
            this.txtAmountAS.Size = new System.Drawing.Size(98, 20);
            this.txtAmountAS.TabIndex = 125;
            this.txtAmountAS.TabStop = false;
            this.txtAmountAS.Text = "0";
            // 
            // txtLotAS
            // 
            this.txtLotAS.DecimalDigits = 0;
            this.txtLotAS.Enabled = false;
            this.txtLotAS.Location = new System.Drawing.Point(86, 139);
            this.txtLotAS.Name = "txtLotAS";
            this.txtLotAS.ReadOnly = true;
            this.txtLotAS.Size = new System.Drawing.Size(98, 20);
            this.txtLotAS.TabIndex = 124;
            this.txtLotAS.TabStop = false;
            this.txtLotAS.Text = "0";
            // 
            // txtPriceAS
            // 
            this.txtPriceAS.DecimalDigits = 0;
            this.txtPriceAS.Enabled = false;
            this.txtPriceAS.Location = new System.Drawing.Point(86, 113);
            this.txtPriceAS.Name = "txtPriceAS";
            this.txtPriceAS.ReadOnly = true;
            this.txtPriceAS.Size = new System.Drawing.Size(98, 20);
            this.txtPriceAS.TabIndex = 123;
            this.txtPriceAS.TabStop = false;
            this.txtPriceAS.Text = "0";
            // 
            // txtClientIDAS
            // 
            this.txtClientIDAS.BackColor = System.Drawing.SystemColors.Window;
            this.txtClientIDAS.Enabled = false;
            this.txtClientIDAS.Location = new System.Drawing.Point(86, 20);
            this.txtClientIDAS.Name = "txtClientIDAS";
            this.txtClientIDAS.ReadOnly = true;
            this.txtClientIDAS.Size = new System.Drawing.Size(98, 20);
            this.txtClientIDAS.TabIndex = 120;
            this.txtClientIDAS.TabStop = false;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.ForeColor = System.Drawing.Color.Black;
            this.label81.Location = new System.Drawing.Point(8, 92);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(80, 13);
            this.label81.TabIndex = 96;
            this.label81.Text = "Stk. Balance";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.ForeColor = System.Drawing.Color.Black;
            this.label84.Location = new System.Drawing.Point(7, 19);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(39, 13);
            this.label84.TabIndex = 85;
            this.label84.Text = "&Client";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label85.ForeColor = System.Drawing.Color.Black;
            this.label85.Location = new System.Drawing.Point(8, 167);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(49, 13);
            this.label85.TabIndex = 84;
            this.label85.Text = "Amount";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.ForeColor = System.Drawing.Color.Black;
            this.label87.Location = new System.Drawing.Point(8, 142);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(27, 13);
            this.label87.TabIndex = 82;
            this.label87.Text = "lots";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label88.ForeColor = System.Drawing.Color.Black;
            this.label88.Location = new System.Drawing.Point(12, 116);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(36, 13);
            this.label88.TabIndex = 81;
            this.label88.Text = "&Price";
            // 
            // btnAmmendS
            // 
            this.btnAmmendS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAmmendS.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAmmendS.ForeColor = System.Drawing.Color.Black;
            this.btnAmmendS.Location = new System.Drawing.Point(249, 108);
            this.btnAmmendS.Name = "btnAmmendS";
            this.btnAmmendS.Size = new System.Drawing.Size(126, 33);
            this.btnAmmendS.TabIndex = 7;
            this.btnAmmendS.Text = "&AMEND";
            this.btnAmmendS.UseVisualStyleBackColor = false;
            this.btnAmmendS.Click += new System.EventHandler(this.BtnAmmendSClick);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label70.ForeColor = System.Drawing.Color.Black;
            this.label70.Location = new System.Drawing.Point(5, 6);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(39, 13);
            this.label70.TabIndex = 85;
            this.label70.Text = "&Client";
            // 
            // txtLotNewAS
            // 
            this.txtLotNewAS.BackColor = System.Drawing.Color.White;
            this.txtLotNewAS.DecimalDigits = 0;
            this.txtLotNewAS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLotNewAS.Location = new System.Drawing.Point(249, 53);
            this.txtLotNewAS.Name = "txtLotNewAS";
            this.txtLotNewAS.Size = new System.Drawing.Size(126, 22);
            this.txtLotNewAS.TabIndex = 3;
            this.txtLotNewAS.Text = "0";
            this.txtLotNewAS.TextChanged += new System.EventHandler(this.txtLotNewAS_TextChanged);
            this.txtLotNewAS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLotNewAS_KeyPress);
            this.txtLotNewAS.Leave += new System.EventHandler(this.txtLotNewAS_Leave);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.ForeColor = System.Drawing.Color.Black;
            this.label75.Location = new System.Drawing.Point(5, 33);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(40, 13);
            this.label75.TabIndex = 80;
            this.label75.Text = "S&tock";
            // 
            // groupBox14
            // 
            this.groupBox14.BackColor = System.Drawing.Color.Transparent;
            this.groupBox14.Controls.Add(this.optDayOrderNewAS);
            this.groupBox14.Controls.Add(this.optSessionNewAS);
            this.groupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox14.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox14.Location = new System.Drawing.Point(8, 102);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(160, 39);
            this.groupBox14.TabIndex = 85;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Expire";
            this.groupBox14.Visible = false;
            // 
            // optDayOrderNewAS
            // 
            this.optDayOrderNewAS.AutoSize = true;
            this.optDayOrderNewAS.Checked = true;
            this.optDayOrderNewAS.ForeColor = System.Drawing.Color.Black;
            this.optDayOrderNewAS.Location = new System.Drawing.Point(4, 15);
            this.optDayOrderNewAS.Name = "optDayOrderNewAS";
            this.optDayOrderNewAS.Size = new System.Drawing.Size(82, 17);
            this.optDayOrderNewAS.TabIndex = 52;
            this.optDayOrderNewAS.TabStop = true;
            this.optDayOrderNewAS.Text = "Da&y Order";
            this.optDayOrderNewAS.UseVisualStyleBackColor = true;
            // 
            // optSessionNewAS
            // 
            this.optSessionNewAS.AutoSize = true;
            this.optSessionNewAS.ForeColor = System.Drawing.Color.Black;
            this.optSessionNewAS.Location = new System.Drawing.Point(89, 15);
            this.optSessionNewAS.Name = "optSessionNewAS";
            this.optSessionNewAS.Size = new System.Drawing.Size(69, 17);
            this.optSessionNewAS.TabIndex = 50;
            this.optSessionNewAS.Text = "Sessio&n";
            this.optSessionNewAS.UseVisualStyleBackColor = true;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.ForeColor = System.Drawing.Color.Black;
            this.label76.Location = new System.Drawing.Point(192, 9);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(40, 13);
            this.label76.TabIndex = 79;
            this.label76.Text = "Boar&d";
            // 
            // txtPriceNewAS
            // 
            this.txtPriceNewAS.BackColor = System.Drawing.Color.White;
            this.txtPriceNewAS.DecimalDigits = 0;
            this.txtPriceNewAS.EditMode = Janus.Windows.GridEX.NumericEditMode.Value;
            this.txtPriceNewAS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceNewAS.Location = new System.Drawing.Point(70, 53);
            this.txtPriceNewAS.Name = "txtPriceNewAS";
            this.txtPriceNewAS.Size = new System.Drawing.Size(100, 22);
            this.txtPriceNewAS.TabIndex = 2;
            this.txtPriceNewAS.Text = "0";
            this.txtPriceNewAS.TextChanged += new System.EventHandler(this.txtPriceNewAS_TextChanged);
            this.txtPriceNewAS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPriceNewAS_KeyPress);
            this.txtPriceNewAS.Leave += new System.EventHandler(this.txtPriceNewAS_Leave);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.ForeColor = System.Drawing.Color.Black;
            this.label74.Location = new System.Drawing.Point(5, 56);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(36, 13);
            this.label74.TabIndex = 81;
            this.label74.Text = "&Price";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.ForeColor = System.Drawing.Color.Black;
            this.label73.Location = new System.Drawing.Point(192, 58);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(31, 13);
            this.label73.TabIndex = 82;
            this.label73.Text = "Lots";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.Black;
            this.label67.Location = new System.Drawing.Point(192, 34);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(53, 13);
            this.label67.TabIndex = 96;
            this.label67.Text = "Balance";
            // 
            // txtBoardNewAS
            // 
            this.txtBoardNewAS.BackColor = System.Drawing.SystemColors.Window;
            this.txtBoardNewAS.Enabled = false;
            this.txtBoardNewAS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoardNewAS.Location = new System.Drawing.Point(249, 4);
            this.txtBoardNewAS.Name = "txtBoardNewAS";
            this.txtBoardNewAS.ReadOnly = true;
            this.txtBoardNewAS.Size = new System.Drawing.Size(126, 22);
            this.txtBoardNewAS.TabIndex = 117;
            this.txtBoardNewAS.TabStop = false;
            // 
            // txtStockIDNewAS
            // 
            this.txtStockIDNewAS.BackColor = System.Drawing.SystemColors.Window;
            this.txtStockIDNewAS.Enabled = false;
            this.txtStockIDNewAS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStockIDNewAS.Location = new System.Drawing.Point(70, 29);
            this.txtStockIDNewAS.Name = "txtStockIDNewAS";
            this.txtStockIDNewAS.ReadOnly = true;
            this.txtStockIDNewAS.Size = new System.Drawing.Size(100, 22);
            this.txtStockIDNewAS.TabIndex = 118;
            this.txtStockIDNewAS.TabStop = false;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.ForeColor = System.Drawing.Color.Black;
            this.label71.Location = new System.Drawing.Point(5, 80);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(49, 13);
            this.label71.TabIndex = 84;
            this.label71.Text = "Amount";
            // 
            // cboExpire
            // 
            this.cboExpire.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboExpire.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExpire.FormattingEnabled = true;
            this.cboExpire.Items.AddRange(new object[] {
            "Session",
            "Day Order"});
            this.cboExpire.Location = new System.Drawing.Point(890, 359);
            this.cboExpire.Name = "cboExpire";
            this.cboExpire.Size = new System.Drawing.Size(98, 21);
            this.cboExpire.TabIndex = 142;
            this.cboExpire.Visible = false;
            this.cboExpire.SelectedIndexChanged += new System.EventHandler(this.cboExpire_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(847, 359);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 141;
            this.label3.Text = "Expire";
            this.label3.Visible = false;
            // 
            // txtVolumeNewAS
            // 
            this.txtVolumeNewAS.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtVolumeNewAS.DecimalDigits = 0;
            this.txtVolumeNewAS.Location = new System.Drawing.Point(868, 334);
            this.txtVolumeNewAS.Name = "txtVolumeNewAS";
            this.txtVolumeNewAS.Size = new System.Drawing.Size(98, 20);
            this.txtVolumeNewAS.TabIndex = 128;
            this.txtVolumeNewAS.Text = "0";
            this.txtVolumeNewAS.Visible = false;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label68.Location = new System.Drawing.Point(968, 334);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(54, 13);
            this.label68.TabIndex = 95;
            this.label68.Text = "Share(s)";
            this.label68.Visible = false;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(823, 334);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(39, 13);
            this.label69.TabIndex = 93;
            this.label69.Text = "Lot(s)";
            this.label69.Visible = false;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(912, 288);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(54, 13);
            this.label82.TabIndex = 141;
            this.label82.Text = "Share(s)";
            this.label82.Visible = false;
            // 
            // txtVolumeAS
            // 
            this.txtVolumeAS.BackColor = System.Drawing.Color.LightGray;
            this.txtVolumeAS.Enabled = false;
            this.txtVolumeAS.Location = new System.Drawing.Point(812, 288);
            this.txtVolumeAS.Name = "txtVolumeAS";
            this.txtVolumeAS.Size = new System.Drawing.Size(98, 20);
            this.txtVolumeAS.TabIndex = 142;
            this.txtVolumeAS.TabStop = false;
            this.txtVolumeAS.Visible = false;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.Location = new System.Drawing.Point(767, 288);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(39, 13);
            this.label83.TabIndex = 93;
            this.label83.Text = "Lot(s)";
            this.label83.Visible = false;
            // 
            // txtDoneAS
            // 
            this.txtDoneAS.BackColor = System.Drawing.Color.LightGray;
            this.txtDoneAS.DecimalDigits = 0;
            this.txtDoneAS.Enabled = false;
            this.txtDoneAS.Location = new System.Drawing.Point(81, 75);
            this.txtDoneAS.Name = "txtDoneAS";
            this.txtDoneAS.Size = new System.Drawing.Size(89, 20);
            this.txtDoneAS.TabIndex = 122;
            this.txtDoneAS.TabStop = false;
            this.txtDoneAS.Text = "0";
            // 
            // txtTradingAccountAS
            // 
            this.txtTradingAccountAS.BackColor = System.Drawing.Color.LightGray;
            this.txtTradingAccountAS.Enabled = false;
            this.txtTradingAccountAS.Location = new System.Drawing.Point(81, 96);
            this.txtTradingAccountAS.Name = "txtTradingAccountAS";
            this.txtTradingAccountAS.ReadOnly = true;
            this.txtTradingAccountAS.Size = new System.Drawing.Size(89, 20);
            this.txtTradingAccountAS.TabIndex = 121;
            this.txtTradingAccountAS.TabStop = false;
            // 
            // groupBox16
            // 
            this.groupBox16.BackColor = System.Drawing.Color.Transparent;
            this.groupBox16.Controls.Add(this.optGoodTillCancelAS);
            this.groupBox16.Controls.Add(this.optDayOrderAS);
            this.groupBox16.Controls.Add(this.optSessionAS);
            this.groupBox16.Enabled = false;
            this.groupBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox16.Location = new System.Drawing.Point(232, 17);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(128, 92);
            this.groupBox16.TabIndex = 85;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Expire";
            // 
            // optGoodTillCancelAS
            // 
            this.optGoodTillCancelAS.AutoSize = true;
            this.optGoodTillCancelAS.Enabled = false;
            this.optGoodTillCancelAS.Location = new System.Drawing.Point(6, 68);
            this.optGoodTillCancelAS.Name = "optGoodTillCancelAS";
            this.optGoodTillCancelAS.Size = new System.Drawing.Size(119, 17);
            this.optGoodTillCancelAS.TabIndex = 51;
            this.optGoodTillCancelAS.Text = "Good Til&l Cancel";
            this.optGoodTillCancelAS.UseVisualStyleBackColor = true;
            this.optGoodTillCancelAS.Visible = false;
            // 
            // optDayOrderAS
            // 
            this.optDayOrderAS.AutoSize = true;
            this.optDayOrderAS.Checked = true;
            this.optDayOrderAS.Enabled = false;
            this.optDayOrderAS.Location = new System.Drawing.Point(6, 45);
            this.optDayOrderAS.Name = "optDayOrderAS";
            this.optDayOrderAS.Size = new System.Drawing.Size(82, 17);
            this.optDayOrderAS.TabIndex = 52;
            this.optDayOrderAS.TabStop = true;
            this.optDayOrderAS.Text = "Da&y Order";
            this.optDayOrderAS.UseVisualStyleBackColor = true;
            // 
            // optSessionAS
            // 
            this.optSessionAS.AutoSize = true;
            this.optSessionAS.Enabled = false;
            this.optSessionAS.Location = new System.Drawing.Point(6, 22);
            this.optSessionAS.Name = "optSessionAS";
            this.optSessionAS.Size = new System.Drawing.Size(69, 17);
            this.optSessionAS.TabIndex = 50;
            this.optSessionAS.Text = "Sessio&n";
            this.optSessionAS.UseVisualStyleBackColor = true;
            // 
            // txtStockIDAS
            // 
            this.txtStockIDAS.BackColor = System.Drawing.Color.LightGray;
            this.txtStockIDAS.Enabled = false;
            this.txtStockIDAS.Location = new System.Drawing.Point(81, 54);
            this.txtStockIDAS.Name = "txtStockIDAS";
            this.txtStockIDAS.ReadOnly = true;
            this.txtStockIDAS.Size = new System.Drawing.Size(89, 20);
            this.txtStockIDAS.TabIndex = 118;
            this.txtStockIDAS.TabStop = false;
            // 
            // txtBoardAS
            // 
            this.txtBoardAS.BackColor = System.Drawing.Color.LightGray;
            this.txtBoardAS.Enabled = false;
            this.txtBoardAS.Location = new System.Drawing.Point(81, 10);
            this.txtBoardAS.Name = "txtBoardAS";
            this.txtBoardAS.ReadOnly = true;
            this.txtBoardAS.Size = new System.Drawing.Size(89, 20);
            this.txtBoardAS.TabIndex = 117;
            this.txtBoardAS.TabStop = false;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(41, 79);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(37, 13);
            this.label77.TabIndex = 116;
            this.label77.Text = "Done";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(5, 36);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(73, 13);
            this.label78.TabIndex = 114;
            this.label78.Text = "Counterpart";
            // 
            // txtCounterpartAS
            // 
            this.txtCounterpartAS.BackColor = System.Drawing.Color.LightGray;
            this.txtCounterpartAS.Enabled = false;
            this.txtCounterpartAS.Location = new System.Drawing.Point(81, 32);
            this.txtCounterpartAS.Name = "txtCounterpartAS";
            this.txtCounterpartAS.ReadOnly = true;
            this.txtCounterpartAS.Size = new System.Drawing.Size(89, 20);
            this.txtCounterpartAS.TabIndex = 113;
            this.txtCounterpartAS.TabStop = false;
            // 
            // txtStatusAS
            // 
            this.txtStatusAS.BackColor = System.Drawing.Color.Black;
            this.txtStatusAS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatusAS.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtStatusAS.ForeColor = System.Drawing.Color.White;
            this.txtStatusAS.Location = new System.Drawing.Point(176, 32);
            this.txtStatusAS.Name = "txtStatusAS";
            this.txtStatusAS.ReadOnly = true;
            this.txtStatusAS.Size = new System.Drawing.Size(38, 20);
            this.txtStatusAS.TabIndex = 109;
            this.txtStatusAS.TabStop = false;
            this.txtStatusAS.Text = "o";
            this.txtStatusAS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtShotAS
            // 
            this.txtShotAS.BackColor = System.Drawing.Color.Black;
            this.txtShotAS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShotAS.ForeColor = System.Drawing.Color.White;
            this.txtShotAS.Location = new System.Drawing.Point(175, 76);
            this.txtShotAS.Name = "txtShotAS";
            this.txtShotAS.ReadOnly = true;
            this.txtShotAS.Size = new System.Drawing.Size(38, 20);
            this.txtShotAS.TabIndex = 108;
            this.txtShotAS.TabStop = false;
            this.txtShotAS.Text = "N";
            this.txtShotAS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.Location = new System.Drawing.Point(172, 19);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(43, 13);
            this.label79.TabIndex = 107;
            this.label79.Text = "Status";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(172, 64);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(37, 13);
            this.label80.TabIndex = 106;
            this.label80.Text = "Short";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.Location = new System.Drawing.Point(2, 100);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(76, 13);
            this.label86.TabIndex = 83;
            this.label86.Text = "&Trading Acc";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label89.Location = new System.Drawing.Point(25, 59);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(53, 13);
            this.label89.TabIndex = 80;
            this.label89.Text = "S&ecurity";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.Location = new System.Drawing.Point(38, 14);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(40, 13);
            this.label90.TabIndex = 79;
            this.label90.Text = "Boar&d";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBoardAS);
            this.groupBox1.Controls.Add(this.label90);
            this.groupBox1.Controls.Add(this.txtCounterpartAS);
            this.groupBox1.Controls.Add(this.label78);
            this.groupBox1.Controls.Add(this.groupBox16);
            this.groupBox1.Controls.Add(this.txtTradingAccountAS);
            this.groupBox1.Controls.Add(this.txtDoneAS);
            this.groupBox1.Controls.Add(this.txtStockIDAS);
            this.groupBox1.Controls.Add(this.txtStatusAS);
            this.groupBox1.Controls.Add(this.txtShotAS);
            this.groupBox1.Controls.Add(this.label89);
            this.groupBox1.Controls.Add(this.label79);
            this.groupBox1.Controls.Add(this.label77);
            this.groupBox1.Controls.Add(this.label80);
            this.groupBox1.Controls.Add(this.label86);
            this.groupBox1.Location = new System.Drawing.Point(668, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(386, 125);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Prev Order (Hidden)";
            this.groupBox1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.optGoodTillCancelNewAS);
            this.groupBox2.Controls.Add(this.txtCounterpartNewAS);
            this.groupBox2.Controls.Add(this.label54);
            this.groupBox2.Controls.Add(this.txtDoneNewAS);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.cboTradingAccountNewAS);
            this.groupBox2.Controls.Add(this.label72);
            this.groupBox2.Controls.Add(this.label65);
            this.groupBox2.Controls.Add(this.label66);
            this.groupBox2.Controls.Add(this.txtShortNewAS);
            this.groupBox2.Controls.Add(this.txtStatusNewAS);
            this.groupBox2.Location = new System.Drawing.Point(668, 139);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(386, 125);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "New Order (Hidden)";
            this.groupBox2.Visible = false;
            // 
            // optGoodTillCancelNewAS
            // 
            this.optGoodTillCancelNewAS.AutoSize = true;
            this.optGoodTillCancelNewAS.Enabled = false;
            this.optGoodTillCancelNewAS.Location = new System.Drawing.Point(219, 49);
            this.optGoodTillCancelNewAS.Name = "optGoodTillCancelNewAS";
            this.optGoodTillCancelNewAS.Size = new System.Drawing.Size(103, 17);
            this.optGoodTillCancelNewAS.TabIndex = 51;
            this.optGoodTillCancelNewAS.Text = "Good Til&l Cancel";
            this.optGoodTillCancelNewAS.UseVisualStyleBackColor = true;
            this.optGoodTillCancelNewAS.Visible = false;
            // 
            // txtCounterpartNewAS
            // 
            this.txtCounterpartNewAS.BackColor = System.Drawing.Color.LightGray;
            this.txtCounterpartNewAS.Enabled = false;
            this.txtCounterpartNewAS.Location = new System.Drawing.Point(81, 19);
            this.txtCounterpartNewAS.Name = "txtCounterpartNewAS";
            this.txtCounterpartNewAS.ReadOnly = true;
            this.txtCounterpartNewAS.Size = new System.Drawing.Size(89, 20);
            this.txtCounterpartNewAS.TabIndex = 113;
            this.txtCounterpartNewAS.TabStop = false;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(5, 23);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(73, 13);
            this.label54.TabIndex = 114;
            this.label54.Text = "Counterpart";
            // 
            // txtDoneNewAS
            // 
            this.txtDoneNewAS.BackColor = System.Drawing.Color.LightGray;
            this.txtDoneNewAS.DecimalDigits = 0;
            this.txtDoneNewAS.Enabled = false;
            this.txtDoneNewAS.Location = new System.Drawing.Point(81, 39);
            this.txtDoneNewAS.Name = "txtDoneNewAS";
            this.txtDoneNewAS.Size = new System.Drawing.Size(89, 20);
            this.txtDoneNewAS.TabIndex = 123;
            this.txtDoneNewAS.TabStop = false;
            this.txtDoneNewAS.Text = "0";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(41, 43);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(37, 13);
            this.label37.TabIndex = 116;
            this.label37.Text = "Done";
            // 
            // cboTradingAccountNewAS
            // 
            this.cboTradingAccountNewAS.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTradingAccountNewAS.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTradingAccountNewAS.FormattingEnabled = true;
            this.cboTradingAccountNewAS.Items.AddRange(new object[] {
            "I",
            "A"});
            this.cboTradingAccountNewAS.Location = new System.Drawing.Point(81, 59);
            this.cboTradingAccountNewAS.Name = "cboTradingAccountNewAS";
            this.cboTradingAccountNewAS.Size = new System.Drawing.Size(89, 21);
            this.cboTradingAccountNewAS.TabIndex = 5;
            this.cboTradingAccountNewAS.Text = "I";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.Location = new System.Drawing.Point(2, 63);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(76, 13);
            this.label72.TabIndex = 83;
            this.label72.Text = "&Trading Acc";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new System.Drawing.Point(176, 19);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(43, 13);
            this.label65.TabIndex = 107;
            this.label65.Text = "Status";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.Location = new System.Drawing.Point(176, 64);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(37, 13);
            this.label66.TabIndex = 106;
            this.label66.Text = "Short";
            // 
            // txtShortNewAS
            // 
            this.txtShortNewAS.BackColor = System.Drawing.Color.Black;
            this.txtShortNewAS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShortNewAS.ForeColor = System.Drawing.Color.White;
            this.txtShortNewAS.Location = new System.Drawing.Point(179, 76);
            this.txtShortNewAS.Name = "txtShortNewAS";
            this.txtShortNewAS.ReadOnly = true;
            this.txtShortNewAS.Size = new System.Drawing.Size(38, 20);
            this.txtShortNewAS.TabIndex = 108;
            this.txtShortNewAS.TabStop = false;
            this.txtShortNewAS.Text = "N";
            this.txtShortNewAS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtStatusNewAS
            // 
            this.txtStatusNewAS.BackColor = System.Drawing.Color.Black;
            this.txtStatusNewAS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatusNewAS.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtStatusNewAS.ForeColor = System.Drawing.Color.White;
            this.txtStatusNewAS.Location = new System.Drawing.Point(180, 32);
            this.txtStatusNewAS.Name = "txtStatusNewAS";
            this.txtStatusNewAS.ReadOnly = true;
            this.txtStatusNewAS.Size = new System.Drawing.Size(38, 20);
            this.txtStatusNewAS.TabIndex = 109;
            this.txtStatusNewAS.TabStop = false;
            this.txtStatusNewAS.Text = "o";
            this.txtStatusNewAS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // OrderAmmendSellBang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Orange;
            this.Controls.Add(this.cboExpire);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label82);
            this.Controls.Add(this.txtVolumeNewAS);
            this.Controls.Add(this.txtVolumeAS);
            this.Controls.Add(this.label69);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.label68);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label83);
            this.Controls.Add(this.groupBox1);
            this.Name = "OrderAmmendSellBang";
            this.Size = new System.Drawing.Size(382, 149);
            this.Load += new System.EventHandler(this.OrderAmmendSellMini_Load);
            this.VisibleChanged += new System.EventHandler(this.OrderAmmendSellMini_VisibleChanged);
            this.Enter += new System.EventHandler(this.pnlAmmendS_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderAmmendSellMini_KeyDown);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
