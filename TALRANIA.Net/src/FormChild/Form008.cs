/*
 * Runs a quick order window whose buy, sell, withdraw and amend controls sit on four tabs and are
 * driven by entries in the shared clipboard of Program.DSetTALRANIA. When that clipboard reports a
 * WindowNames change, the form picks a tab, passes the stock code or order number to the matching
 * control, and for BUY or SELL moves the quote subscription to the new stock. It then starts a 500
 * ms timer that copies the bid and offer from the clipboard into the price fields. Text in the PIN
 * box and the Save PIN check box is copied into all five controls. Load hooks the events and
 * FormClosed unhooks the same handlers and drops quote interest, so any handler added in Load must
 * also be removed there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.Data;
using System.Linq;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Implements IFormHandleShortcut through MenuItemClick, which sends quick menu commands to the
    /// order control that should handle them.
    /// </summary>
    public class Form008 : FormChild, IFormHandleShortcut
    {
        private Janus.Windows.GridEX.GridEX grdxQuoteB;
        private System.Windows.Forms.SplitContainer splitCon;
        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TabControl tabctrl;
        private System.Windows.Forms.TabPage tabBuy;
        private System.Windows.Forms.TabPage tabSell;
        private System.Windows.Forms.TabPage tabWithdraw;
        private System.Windows.Forms.TabPage tabAmend;
        private TALRANIA.Net.CustomizedControl.OrderAmmendSellMini orderAmmendSellMini1;
        private TALRANIA.Net.CustomizedControl.OrderAmmendBuyMini orderAmmendBuyMini1;
        private TALRANIA.Net.CustomizedControl.OrderBuyMini orderBuyMini1;
        private TALRANIA.Net.CustomizedControl.OrderWithdrawMini orderWithdrawMini1;
        private TALRANIA.Net.CustomizedControl.OrderSellMini orderSellMini1;
        private TALRANIA.Net.Data.S21DSet s21DSetPtr;
        private System.Windows.Forms.BindingSource bsClient;
        private System.Windows.Forms.ComboBox cboClientID;
        private System.Windows.Forms.ComboBox cboClientName;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox optSavePIN;

        /// <summary>
        /// Stock currently registered through InterestingOnQuote; an empty value means nothing is
        /// registered, so no DeinterestingOnQuote call is made on the next switch or on close.
        /// </summary>
        private string _cStockID = "";
        /// <summary>
        /// "B" or "S", set by the BUY and SELL commands; decides which stock combo gets focus when
        /// the price timer stops.
        /// </summary>
        private string _strBuySell = "B";

        /// <summary>
        /// Set true after a BUY or SELL command and cleared when the user presses a key in either
        /// price box, so the timer stops overwriting a price the user is typing.
        /// </summary>
        private bool _boolGetPrice = false;

        /// <summary>
        /// Last bid read by the timer; 0 means not filled yet, and the timer only writes the buy
        /// price while this is still 0.
        /// </summary>
        private double dblPriceB = 0;
        /// <summary>
        /// Last offer read by the timer; follows the same rule as dblPriceB for the sell price.
        /// </summary>
        private double dblPriceS = 0;

        /// <summary>
        /// Timer ticks since the last clipboard change of any kind; reset to 0 in
        /// CommonClipBoard_OnClipboardChanged.
        /// </summary>
        private int _countTimeOut = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Form008()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Builds one subscription frame for a single stock code with six quote fields and sends it
        /// as UTF-8 bytes over the quote socket. Callers append the board text unless it is "RG":
        /// stock "AAAA" on board "RG" is sent as "AAAA", and on a board "X" it is sent as "AAAAX".
        /// </summary>
        private void send_quote_subscribtion(string StockCodeA)
        {
            TALRANIA.ProtocolFraming.IqpFraming.IqpProtocolFraming iqpMainFrame = Program.IqpInfoComm.IQPlusFraming;
            TALRANIA.ProtocolFraming.IqpFraming.SubscribtionFrameData cFields = new TALRANIA.ProtocolFraming.IqpFraming.SubscribtionFrameData();

            // Clearing first keeps the frame limited to this one stock and the fields added below.
            cFields.Clear();
            cFields.SubscribeStock(StockCodeA);
            cFields.SubscribeField(ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.Name);
            cFields.SubscribeField(ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.PreviousPrice);
            cFields.SubscribeField(ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BidPrice);
            cFields.SubscribeField(ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.OfferPrice);
            cFields.SubscribeField(ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.BidVolume);
            cFields.SubscribeField(ProtocolFraming.IqpFraming.EnumQuoteFieldIdCode.OfferVolume);

            Program.IqpInfoComm.ClientSocket.SendDataIqp(System.Text.Encoding.UTF8.GetBytes(iqpMainFrame.CreateFrame(cFields)));

        }

        /// <summary>
        /// Skipped in the designer so that none of the Program-level wiring below runs at design
        /// time.
        /// </summary>
        private void frm008_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }


            // All five controls share the same origin because the two amend controls share one tab
            // and are swapped by Visible.
            orderBuyMini1.Location = new Point(2, 2);
            orderSellMini1.Location = new Point(2, 2);
            orderWithdrawMini1.Location = new Point(2, 2);
            orderAmmendBuyMini1.Location = new Point(2, 2);
            orderAmmendSellMini1.Location = new Point(2, 2);
            
            // Both combos share one BindingSource, so choosing a client ID also moves the name
            // combo to the same row. This replaces the designer binding to s21DSetPtr with the
            // program-wide Client table, sorted by ClientID.
            bsClient.DataSource = Program.DSetTALRANIA.Client;
            Program.DSetTALRANIA.Client.DefaultView.Sort = "ClientID";
            cboClientID.DataSource = bsClient;
            cboClientID.DisplayMember = "ClientID";


            cboClientName.DataSource = bsClient;
            cboClientName.DisplayMember = "ClientName";

            // Prefills buy and sell with the stock code currently on the clipboard.
            orderBuyMini1.StockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockCode);
            orderSellMini1.StockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockCode);
            // Resets the dialog flag so Form008_Activated does not apply a stale Find result when
            // the form is first shown.
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.IsDialogOpen, "FALSE");


            // Every send event goes to OnSendClick, which clears the PIN and the clipboard order
            // fields after an order is sent.
            orderBuyMini1.OnBuySendClick += new EventHandler<EventArgs>(OnSendClick);
            orderSellMini1.OnSellSendClick += new EventHandler<EventArgs>(OnSendClick);

            orderAmmendBuyMini1.OnAmendBuySendClick += new EventHandler<EventArgs>(OnSendClick);
            orderAmmendSellMini1.OnAmendSellSendClick += new EventHandler<EventArgs>(OnSendClick);
            orderWithdrawMini1.OnWithdrawSendClick += new EventHandler<EventArgs>(OnSendClick);

            orderBuyMini1.OnTextPriceKeyPress += new EventHandler<EventArgs>(orderBuyMini1_OnTextPriceKeyPress);
            orderSellMini1.OnTextPriceKeyPress += new EventHandler<EventArgs>(orderSellMini1_OnTextPriceKeyPress);

            // These events belong to objects that outlive the form, so Form008_FormClosed must
            // remove the same handlers.
            Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged += new EventHandler<ClipboardChangeEArgs>(CommonClipBoard_OnClipboardChanged);
            Program.DSetTALRANIA.OnLogPinDenied += new EventHandler<RTLogOnPinDeniedEventArgs>(DSetTALRANIA_OnLogPinDenied);
            
            // The amend tab starts on the sell variant; the AMEND BUY and AMEND SELL commands and
            // the Find result swap it.
            orderAmmendBuyMini1.Visible = false;
            orderAmmendSellMini1.Visible = true;

            // Checking the box raises optSavePIN_CheckedChanged, which passes the save-PIN setting
            // on to every control.
            if (Program.PINState == Program.ePINState.eStLogin)
                optSavePIN.Checked = true; 
        }

        /// <summary>
        /// Focuses the PIN box only when the denial is for the logged-in user; user IDs are
        /// compared without regard to case through ToUpper.
        /// </summary>
        private void DSetTALRANIA_OnLogPinDenied(object sender, RTLogOnPinDeniedEventArgs e)
        {
            if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper())
                txtPIN.Focus();
                
        }

        /// <summary>
        /// Typing in the sell price cancels automatic price filling for both sides, because the
        /// flag is shared.
        /// </summary>
        private void orderSellMini1_OnTextPriceKeyPress(object sender, EventArgs e)
        {
            _boolGetPrice = false;
        }

        void orderBuyMini1_OnTextPriceKeyPress(object sender, EventArgs e)
        {
            _boolGetPrice = false;
        }

        /// <summary>
        /// Only the WindowNames code selects an action, and e.Value names the command. Any other
        /// clipboard code only resets the timeout counter below.
        /// </summary>
        void CommonClipBoard_OnClipboardChanged(object sender, ClipboardChangeEArgs e)
        {

            string sFilter = "";
            string sStockID = "";

            double dblPrice = 0;

            _countTimeOut = 0;

            if (e.Code == EnumClipboardName.WindowNames)
            {
                
                // The stock code for BUY and SELL comes from StockText, not StockCode.
                sStockID = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockText);

                switch (e.Value)
                {

                    // BUY selects tab 0 and zeroes both prices so the timer fills them again. It
                    // drops interest in the previous stock before registering the new one,
                    // subscribes to its quote, and starts the timer.
                    case "BUY":

                                tabctrl.SelectedIndex = 0;
                                orderBuyMini1.StockId = sStockID;

                                dblPriceB = 0;
                                dblPriceS = 0;

                                _strBuySell = "B";

                                // This pause holds the UI thread for 100 ms between dropping and
                                // adding interest; the SELL branch has no pause.
                                if (!string.IsNullOrEmpty(_cStockID))
                                { Program.IqpInfoComm.DeinterestingOnQuote(_cStockID); System.Threading.Thread.Sleep(100); }

                                Program.IqpInfoComm.InterestingOnQuote(sStockID);
                                // The board suffix is read from the buy control's board combo in
                                // both the BUY and the SELL branch.
                                send_quote_subscribtion(sStockID + (orderBuyMini1.cboBoardID.Text == "RG" ? "" : orderBuyMini1.cboBoardID.Text));
                                _boolGetPrice = true;
                                _cStockID = sStockID;
                                orderSellMini1.StockId = sStockID;

                                timer1.Enabled = true;
                                this.Select();
                                orderBuyMini1.cboStockID.Focus();
                                orderBuyMini1.cboStockID.Select();
                        break;

                    // SELL does the same as BUY, but on tab 1 with "S" as the side, and focuses
                    // the sell stock combo.
                    case "SELL":

                                tabctrl.SelectedIndex = 1;
                                orderBuyMini1.StockId = sStockID;

                                dblPriceB = 0;
                                dblPriceS = 0;
                                _strBuySell = "S";
                                if (!string.IsNullOrEmpty(_cStockID))
                                { Program.IqpInfoComm.DeinterestingOnQuote(_cStockID); }
                                Program.IqpInfoComm.InterestingOnQuote(sStockID);
                                send_quote_subscribtion(sStockID + (orderBuyMini1.cboBoardID.Text == "RG" ? "" : orderBuyMini1.cboBoardID.Text));
                                _boolGetPrice = true;
                                _cStockID = sStockID;
                                orderSellMini1.StockId = sStockID;
                                timer1.Enabled = true;
                                this.Select();
                                orderSellMini1.cboStockIDS.Focus();
                                orderSellMini1.cboStockIDS.Select();
                        break;

                    // AMEND BUY sets both price fields to "0", because dblPrice is never changed
                    // here. It opens tab 3, shows the buy amend control, and filters it to the
                    // order number from OrderNoMask. No quote subscription or timer is started.
                    case "AMEND BUY":

                                sStockID = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockText);
                                sFilter = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.OrderNoMask);

                                orderBuyMini1.StockId = sStockID;
                                orderBuyMini1.Price = dblPrice.ToString();
                                orderSellMini1.StockId = sStockID;
                                orderSellMini1.Price = dblPrice.ToString();

                                Select();

                                tabctrl.SelectedIndex = 3;

                                orderAmmendSellMini1.Visible = false;
                                orderAmmendBuyMini1.Visible = true;

                                // A null, empty or whitespace-only order mask leaves the amend
                                // filter unchanged.
                                if (!string.IsNullOrEmpty(sFilter) && sFilter.Trim() != "")
                                {
                                    orderAmmendBuyMini1.SetFilterCondition(sFilter);
                                }

                                orderAmmendBuyMini1.txtPriceNewAB.Select();
                        break;

                    // Same as AMEND BUY but for the sell amend control.
                    case "AMEND SELL":
                                sStockID = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockText);
                                sFilter = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.OrderNoMask);

                                orderBuyMini1.StockId = sStockID;
                                orderBuyMini1.Price = dblPrice.ToString();
                                orderSellMini1.StockId = sStockID;
                                orderSellMini1.Price = dblPrice.ToString();

                                Select();

                                tabctrl.SelectedIndex = 3;

                                orderAmmendBuyMini1.Visible = false;
                                orderAmmendSellMini1.Visible = true;

                                if (!string.IsNullOrEmpty(sFilter) && sFilter.Trim() != "")
                                {
                                    orderAmmendSellMini1.SetFilterCondition(sFilter);
                                }
                        
                                orderAmmendSellMini1.txtPriceNewAS.Select();
                                break;
                    // WITHDRAW opens tab 2, and only with a non-blank order mask does it preselect
                    // that order and focus the withdraw button.
                    case "WITHDRAW":
                        sFilter = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.OrderNoMask);

                        tabctrl.SelectedIndex = 2;
                        if (!string.IsNullOrEmpty(sFilter) && sFilter.Trim() != "")
                        {
                            orderWithdrawMini1.SetSelectedWithdraw(sFilter);
                            orderWithdrawMini1.btnWithdraw.Select();
                        }
                        break;
                }

                // A handled command is cleared to "" on the clipboard; an empty Value matches no
                // case and skips this reset.
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                { Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.WindowNames, ""); }

            }
        }

        /// <summary>
        /// Runs after any of the five controls sends. Clearing txtPIN raises txtPIN_TextChanged,
        /// which blanks the PIN in every control. StockText and OrderNoMask are cleared so later
        /// commands and Form008_Activated do not reuse them.
        /// </summary>
        private void OnSendClick(object sender, EventArgs e)
        {
            this.txtPIN.Text = "";
            orderAmmendBuyMini1.clearTextData();
            orderAmmendSellMini1.clearTextData();
            orderWithdrawMini1.clearTextData();

            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.StockText, "");
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.OrderNoMask, "");
        }

        /// <summary>
        /// The tab control is owner-drawn. The selected tab is drawn bold in the colour of its
        /// page, and painting it also sets the Find button, which is visible only on the withdraw
        /// and amend tabs.
        /// </summary>
        private void tabCtrl_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (DesignMode)
                return;

            try
            {
                Font oTabFont;
                Brush oBack;
                Brush oFore;

                if (e.Index == tabctrl.SelectedIndex)
                {
                    oTabFont = new Font(e.Font, FontStyle.Bold);

                    oTabFont = new Font(e.Font, FontStyle.Bold);

                    switch (tabctrl.SelectedIndex)
                    {
                        case 0:
                            oBack = new SolidBrush(Color.Red);
                            oFore = Brushes.White;
                            btnBrowse.Visible = false;
                            break;
                        case 1:
                            oBack = new SolidBrush(Color.ForestGreen);
                            oFore = Brushes.White;
                            btnBrowse.Visible = false;
                            break;
                        case 2:
                            oBack = new SolidBrush(Color.SteelBlue);
                            oFore = Brushes.White;
                            btnBrowse.Visible = true;
                            break;
                        case 3:
                            oBack = new SolidBrush(Color.Orange);
                            oFore = Brushes.White;
                            btnBrowse.Visible = true;
                            break;

                        default:
                            oBack = new SolidBrush(Color.Gray);
                            oFore = Brushes.White;
                            btnBrowse.Visible = false;
                            break;

                    }

                }
                else
                {
                    // Unselected tabs use the font and colours from the event args, and only the
                    // brushes created here are disposed.
                    oTabFont = e.Font;
                    oBack = new SolidBrush(e.BackColor);
                    oFore = new SolidBrush(e.ForeColor);
                }
                string oTabCaption = tabctrl.TabPages[e.Index].Text;
                StringFormat oSF = new StringFormat();
                oSF.Alignment = StringAlignment.Center;
                Rectangle oBounds = e.Bounds;
                // The fill starts 4 px inside the tab, and the caption is moved 3 px down and
                // centred horizontally.
                e.Graphics.FillRectangle(oBack, oBounds.X + 4, oBounds.Y, oBounds.Width - 4, oBounds.Height);
                oBounds = new Rectangle(oBounds.X, oBounds.Y + 3, oBounds.Width, oBounds.Height - 3);
                e.Graphics.DrawString(oTabCaption, oTabFont, oFore, oBounds, oSF);
                oSF.Dispose();
                // For the selected tab, the fore brush is the shared Brushes.White and is not
                // disposed. For an unselected tab, e.Font belongs to the event and is not
                // disposed.
                if (e.Index == tabctrl.SelectedIndex)
                {
                    oTabFont.Dispose();
                    oBack.Dispose();
                }
                else
                {
                    oBack.Dispose();
                    oFore.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error Occured", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets the dialog flag before opening the modal Form222. Form008_Activated is then called
        /// directly once the dialog closes, so the clipboard values are applied at once. That call
        /// resets the flag, so a later Activated event does not apply them again.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
            Form222 frm222 = new Form222();
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.IsDialogOpen, "TRUE");
            frm222.ShowDialog();
            Form008_Activated(sender, e);
        }

        /// <summary>
        /// When the flag is "TRUE", this pushes StockText into buy and sell and then acts on
        /// OrderNoMask according to the current tab. The focus and LastActiveForm steps at the end
        /// run on every activation.
        /// </summary>
        private void Form008_Activated(object sender, System.EventArgs e)
        {
            if (Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.IsDialogOpen).ToUpper() == "TRUE")
            {

                string sStockID = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockText);
                string sStockInfo = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.OrderNoMask);


                orderBuyMini1.StockId = sStockID;
                orderSellMini1.StockId = sStockID;
                
                if (!string.IsNullOrEmpty(sStockInfo) && sStockInfo.Trim() != "")
                {
                    switch (tabctrl.SelectedIndex)
                    {
                        case 0: orderBuyMini1.cboStockID.Focus();
                            break;
                        case 1: orderSellMini1.cboStockIDS.Focus();
                            break;
                        case 2: orderWithdrawMini1.SetSelectedWithdraw(sStockInfo);
                            break;
                        case 3:
                            {
                                // Single quotes are doubled for the DataTable filter syntax: an
                                // order ID of O'1 becomes OrderId='O''1'.
                                S21DSet.OrderRow[] oRow = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("OrderId='" + sStockInfo.Replace("'", "''") + "'");
                                if (oRow != null && oRow.Length > 0)
                                {
                                    // The order's BuySell value picks the amend control. Any value
                                    // other than B or S shows the buy amend control without
                                    // applying a filter.
                                    if (oRow[0].BuySell.ToUpper() == "B")
                                    {
                                        orderAmmendBuyMini1.Visible = true;
                                        orderAmmendSellMini1.Visible = false;
                                        orderAmmendBuyMini1.SetFilterCondition(sStockInfo);
                                    }
                                    else if (oRow[0].BuySell.ToUpper() == "S")
                                    {
                                        orderAmmendBuyMini1.Visible = false;
                                        orderAmmendSellMini1.Visible = true;
                                        orderAmmendSellMini1.SetFilterCondition(sStockInfo);
                                    }
                                    else
                                    {
                                        orderAmmendBuyMini1.Visible = true;
                                        orderAmmendSellMini1.Visible = false;
                                    }

                                }
                            }
                            break;
                    }
                }              
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.IsDialogOpen, "FALSE");
            }

            // Tab 0 focuses the buy stock combo; every other tab, including withdraw and amend,
            // focuses the sell stock combo.
            if (tabctrl.SelectedIndex == 0)
            {
                orderBuyMini1.cboStockID.Focus();
            }
            else
            {
                orderSellMini1.cboStockIDS.Focus();
            }
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// Returns true when the menu tag is one of the four quick commands, and false otherwise.
        /// QuickAmend goes to whichever amend control is visible.
        /// </summary>
        public bool MenuItemClick(object sender, EventArgs e)
        {
            switch (Program.GetTag(sender))
            {
                case EnumFormDataTreeMenuItemCode.QuickBuyRG:
                    orderBuyMini1.BtnAddOrderRGBuyClick(sender, e);
                    return true;

                case EnumFormDataTreeMenuItemCode.QuickSellRG:
                    orderSellMini1.BtnAddOrderRGSellClick(sender, e);
                    return true;

                case EnumFormDataTreeMenuItemCode.QuickAmend:
                    if (orderAmmendBuyMini1.Visible == true)
                    {
                        orderAmmendBuyMini1.BtnAmmendBClick(sender, e);
                    }
                    else
                    {
                        orderAmmendSellMini1.BtnAmmendSClick(sender, e);
                    }
                    return true;

                case EnumFormDataTreeMenuItemCode.QuickWithdraw:
                    orderWithdrawMini1.btnWithdraw_Click(sender, e);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The controls' own cleanup calls are wrapped so that an exception there still lets the
        /// handlers below be removed. Removing a new delegate instance works because delegates
        /// compare equal by target and method.
        /// </summary>
        private void Form008_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                orderBuyMini1.ClosedOrderBuyEventHandler();
                orderSellMini1.ClosedOrderSellEventHandler();
                orderAmmendBuyMini1.CloseEventHandlerForm();
                orderAmmendSellMini1.CloseEventHandlerForm();
                orderWithdrawMini1.CloseEventHandler();
            }
            catch { }

            orderBuyMini1.OnBuySendClick -= new EventHandler<EventArgs>(OnSendClick);
            orderSellMini1.OnSellSendClick -= new EventHandler<EventArgs>(OnSendClick);

            orderAmmendBuyMini1.OnAmendBuySendClick -= new EventHandler<EventArgs>(OnSendClick);
            orderAmmendSellMini1.OnAmendSellSendClick -= new EventHandler<EventArgs>(OnSendClick);
            orderWithdrawMini1.OnWithdrawSendClick -= new EventHandler<EventArgs>(OnSendClick);

            orderBuyMini1.OnTextPriceKeyPress -= new EventHandler<EventArgs>(orderBuyMini1_OnTextPriceKeyPress);
            orderSellMini1.OnTextPriceKeyPress -= new EventHandler<EventArgs>(orderSellMini1_OnTextPriceKeyPress);

            Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged -= new EventHandler<ClipboardChangeEArgs>(CommonClipBoard_OnClipboardChanged);
            Program.DSetTALRANIA.OnLogPinDenied -= new EventHandler<RTLogOnPinDeniedEventArgs>(DSetTALRANIA_OnLogPinDenied);
            
            // Drops quote interest for the last stock chosen by BUY or SELL.
            if (!string.IsNullOrEmpty(_cStockID))
            { Program.IqpInfoComm.DeinterestingOnQuote(_cStockID); }
        }

        /// <summary>
        /// Copies the PIN into all five controls on every change, including the clear done by
        /// OnSendClick.
        /// </summary>
        private void txtPIN_TextChanged(object sender, EventArgs e)
        {
            orderBuyMini1.txtPinInput = txtPIN.Text;
            orderSellMini1.txtPinInput = txtPIN.Text;
            orderAmmendBuyMini1.txtPinInput = txtPIN.Text;
            orderAmmendSellMini1.txtPinInput = txtPIN.Text;
            orderWithdrawMini1.txtPinInput = txtPIN.Text;
        }

        /// <summary>
        /// Runs every 500 ms once BUY or SELL starts it. Example: the first tick reads a bid of
        /// "1500" and an empty offer, giving buy price 1500 and dblPriceS 0. On the second tick the
        /// bid side takes the else branch and sets bExit, while the offer side still retries once,
        /// and then the timer stops. So the timer stops one tick after either price is filled, or
        /// once _boolGetPrice is false.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool bExit = false;

            // The counter reaches 51 on the 52nd tick, about 26 s at 500 ms, unless a clipboard
            // change resets it. This tick still runs the code below once more.
            if (_countTimeOut > 50)
            {
                timer1.Enabled = false;
                if (_strBuySell == "B")
                {
                    orderBuyMini1.cboStockID.Focus();
                }
                else
                {
                    orderSellMini1.cboStockIDS.Focus();
                }

            }

            // Runs on every tick, including the one that stops the timer.
            Program.getBidOfferFromQuote(_cStockID, true);

            if (dblPriceB == 0 && _boolGetPrice)
            {
                dblPriceB = string.IsNullOrEmpty(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clipOrderEntry_Bid)) ? 0 : Convert.ToDouble(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clipOrderEntry_Bid));
                orderBuyMini1.Price = dblPriceB.ToString();
            }
            else
            {
                bExit = true;
            }


            if (dblPriceS == 0 && _boolGetPrice)
            {
                dblPriceS = string.IsNullOrEmpty(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clipOrderEntry_Offer)) ? 0 : Convert.ToDouble(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clipOrderEntry_Offer));
                orderSellMini1.Price = dblPriceS.ToString();
            }
            else
            {
                bExit = true;
            }

            if (bExit)
            {
                timer1.Enabled = false;
                if (_strBuySell == "B")
                {
                    orderBuyMini1.cboStockID.Focus();
                }
                else
                {
                    orderSellMini1.cboStockIDS.Focus();
                }
            }

            _countTimeOut += 1;
        }

        private void txtPIN_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Passes the Save PIN setting to all five controls.
        /// </summary>
        private void optSavePIN_CheckedChanged(object sender, EventArgs e)
        {
            orderAmmendBuyMini1.BolSavePIN = optSavePIN.Checked;
            orderAmmendSellMini1.BolSavePIN = optSavePIN.Checked;
            orderBuyMini1.BolSavePIN = optSavePIN.Checked;
            orderSellMini1.BolSavePIN = optSavePIN.Checked;
            orderWithdrawMini1.BolSavePIN = optSavePIN.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns bsClient and timer1, which the designer creates with
            // this.components, so both are disposed here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdxQuoteB = new Janus.Windows.GridEX.GridEX();
            this.splitCon = new System.Windows.Forms.SplitContainer();
            this.optSavePIN = new System.Windows.Forms.CheckBox();
            this.lblPin = new System.Windows.Forms.Label();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.tabctrl = new System.Windows.Forms.TabControl();
            this.tabBuy = new System.Windows.Forms.TabPage();
            this.cboClientID = new System.Windows.Forms.ComboBox();
            this.bsClient = new System.Windows.Forms.BindingSource(this.components);
            this.s21DSetPtr = new TALRANIA.Net.Data.S21DSet();
            this.cboClientName = new System.Windows.Forms.ComboBox();
            this.orderBuyMini1 = new TALRANIA.Net.CustomizedControl.OrderBuyMini();
            this.tabSell = new System.Windows.Forms.TabPage();
            this.orderSellMini1 = new TALRANIA.Net.CustomizedControl.OrderSellMini();
            this.tabWithdraw = new System.Windows.Forms.TabPage();
            this.orderWithdrawMini1 = new TALRANIA.Net.CustomizedControl.OrderWithdrawMini();
            this.tabAmend = new System.Windows.Forms.TabPage();
            this.orderAmmendSellMini1 = new TALRANIA.Net.CustomizedControl.OrderAmmendSellMini();
            this.orderAmmendBuyMini1 = new TALRANIA.Net.CustomizedControl.OrderAmmendBuyMini();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdxQuoteB)).BeginInit();
            this.splitCon.Panel1.SuspendLayout();
            this.splitCon.Panel2.SuspendLayout();
            this.splitCon.SuspendLayout();
            this.tabctrl.SuspendLayout();
            this.tabBuy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s21DSetPtr)).BeginInit();
            this.tabSell.SuspendLayout();
            this.tabWithdraw.SuspendLayout();
            this.tabAmend.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdxQuoteB
            // 
            this.grdxQuoteB.Location = new System.Drawing.Point(0, 0);
            this.grdxQuoteB.Name = "grdxQuoteB";
            this.grdxQuoteB.SaveSettings = false;
            this.grdxQuoteB.Size = new System.Drawing.Size(400, 376);
            this.grdxQuoteB.TabIndex = 0;
            // 
            // splitCon
            // 
            this.splitCon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.splitCon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitCon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCon.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitCon.IsSplitterFixed = true;
            this.splitCon.Location = new System.Drawing.Point(0, 0);
            this.splitCon.Margin = new System.Windows.Forms.Padding(0);
            this.splitCon.Name = "splitCon";
            this.splitCon.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitCon.Panel1
            // 
            this.splitCon.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.splitCon.Panel1.BackgroundImage = global::TALRANIA.Net.Properties.Resources.toolstripback;
            this.splitCon.Panel1.Controls.Add(this.optSavePIN);
            this.splitCon.Panel1.Controls.Add(this.lblPin);
            this.splitCon.Panel1.Controls.Add(this.txtPIN);
            // 
            // splitCon.Panel2
            // 
            this.splitCon.Panel2.Controls.Add(this.btnBrowse);
            this.splitCon.Panel2.Controls.Add(this.tabctrl);
            this.splitCon.Size = new System.Drawing.Size(390, 278);
            this.splitCon.SplitterDistance = 32;
            this.splitCon.SplitterWidth = 1;
            this.splitCon.TabIndex = 3;
            // 
            // optSavePIN
            // 
            this.optSavePIN.AutoSize = true;
            this.optSavePIN.BackColor = System.Drawing.Color.Transparent;
            this.optSavePIN.ForeColor = System.Drawing.Color.White;
            this.optSavePIN.Location = new System.Drawing.Point(144, 8);
            this.optSavePIN.Name = "optSavePIN";
            this.optSavePIN.Size = new System.Drawing.Size(72, 17);
            this.optSavePIN.TabIndex = 138;
            this.optSavePIN.Text = "Save PIN";
            this.optSavePIN.UseVisualStyleBackColor = false;
            this.optSavePIN.CheckedChanged += new System.EventHandler(this.optSavePIN_CheckedChanged);
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.BackColor = System.Drawing.Color.Transparent;
            this.lblPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPin.ForeColor = System.Drawing.Color.White;
            this.lblPin.Location = new System.Drawing.Point(3, 7);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(33, 16);
            this.lblPin.TabIndex = 137;
            this.lblPin.Text = "PIN";
            // 
            // txtPIN
            // 
            this.txtPIN.Location = new System.Drawing.Point(42, 5);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.Size = new System.Drawing.Size(93, 20);
            this.txtPIN.TabIndex = 2;
            this.txtPIN.TextChanged += new System.EventHandler(this.txtPIN_TextChanged);
            this.txtPIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPIN_KeyDown);
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new System.Drawing.Point(306, 160);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(68, 29);
            this.btnBrowse.TabIndex = 140;
            this.btnBrowse.Tag = "200";
            this.btnBrowse.Text = "&Find";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Visible = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // tabctrl
            // 
            this.tabctrl.Controls.Add(this.tabBuy);
            this.tabctrl.Controls.Add(this.tabSell);
            this.tabctrl.Controls.Add(this.tabWithdraw);
            this.tabctrl.Controls.Add(this.tabAmend);
            this.tabctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabctrl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabctrl.ItemSize = new System.Drawing.Size(88, 20);
            this.tabctrl.Location = new System.Drawing.Point(0, 0);
            this.tabctrl.Name = "tabctrl";
            this.tabctrl.SelectedIndex = 0;
            this.tabctrl.Size = new System.Drawing.Size(388, 243);
            this.tabctrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabctrl.TabIndex = 0;
            this.tabctrl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabCtrl_DrawItem);
            // 
            // tabBuy
            // 
            this.tabBuy.BackColor = System.Drawing.Color.Red;
            this.tabBuy.Controls.Add(this.cboClientID);
            this.tabBuy.Controls.Add(this.cboClientName);
            this.tabBuy.Controls.Add(this.orderBuyMini1);
            this.tabBuy.Location = new System.Drawing.Point(4, 22);
            this.tabBuy.Name = "tabBuy";
            this.tabBuy.Padding = new System.Windows.Forms.Padding(3);
            this.tabBuy.Size = new System.Drawing.Size(380, 217);
            this.tabBuy.TabIndex = 0;
            this.tabBuy.Text = " BUY ";
            // 
            // cboClientID
            // 
            this.cboClientID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboClientID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboClientID.BackColor = System.Drawing.SystemColors.Window;
            this.cboClientID.DataSource = this.bsClient;
            this.cboClientID.DisplayMember = "ClientID";
            this.cboClientID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboClientID.FormattingEnabled = true;
            this.cboClientID.Location = new System.Drawing.Point(62, 6);
            this.cboClientID.Name = "cboClientID";
            this.cboClientID.Size = new System.Drawing.Size(107, 24);
            this.cboClientID.TabIndex = 148;
            // 
            // bsClient
            // 
            this.bsClient.DataMember = "Client";
            this.bsClient.DataSource = this.s21DSetPtr;
            // 
            // s21DSetPtr
            // 
            this.s21DSetPtr.DataSetName = "S21DSet";
            this.s21DSetPtr.MISequenceNumberCheck = -1;
            this.s21DSetPtr.ProgressSendStock = 490;
            this.s21DSetPtr.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.s21DSetPtr.TotalSendStock = 490;
            // 
            // cboClientName
            // 
            this.cboClientName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboClientName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboClientName.DataSource = this.bsClient;
            this.cboClientName.DisplayMember = "ClientName";
            this.cboClientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboClientName.FormattingEnabled = true;
            this.cboClientName.Location = new System.Drawing.Point(167, 6);
            this.cboClientName.Name = "cboClientName";
            this.cboClientName.Size = new System.Drawing.Size(25, 24);
            this.cboClientName.TabIndex = 149;
            this.cboClientName.TabStop = false;
            this.cboClientName.ValueMember = "ClientName";
            // 
            // orderBuyMini1
            // 
            this.orderBuyMini1.BackColor = System.Drawing.Color.Black;
            this.orderBuyMini1.BolSavePIN = false;
            this.orderBuyMini1.cboclientID = this.cboClientID;
            this.orderBuyMini1.cboclientName = this.cboClientName;
            this.orderBuyMini1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderBuyMini1.Location = new System.Drawing.Point(3, 3);
            this.orderBuyMini1.Name = "orderBuyMini1";
            this.orderBuyMini1.Price = "0";
            this.orderBuyMini1.Size = new System.Drawing.Size(374, 211);
            this.orderBuyMini1.StockId = "";
            this.orderBuyMini1.TabIndex = 0;
            this.orderBuyMini1.txtPinInput = "";
            // 
            // tabSell
            // 
            this.tabSell.BackColor = System.Drawing.Color.ForestGreen;
            this.tabSell.Controls.Add(this.orderSellMini1);
            this.tabSell.Location = new System.Drawing.Point(4, 22);
            this.tabSell.Name = "tabSell";
            this.tabSell.Padding = new System.Windows.Forms.Padding(3);
            this.tabSell.Size = new System.Drawing.Size(380, 210);
            this.tabSell.TabIndex = 1;
            this.tabSell.Text = " SELL ";
            // 
            // orderSellMini1
            // 
            this.orderSellMini1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.orderSellMini1.BolSavePIN = false;
            this.orderSellMini1.cboclientIDS = this.cboClientID;
            this.orderSellMini1.cboclientNameS = this.cboClientName;
            this.orderSellMini1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderSellMini1.Location = new System.Drawing.Point(3, 3);
            this.orderSellMini1.Name = "orderSellMini1";
            this.orderSellMini1.Price = "0";
            this.orderSellMini1.Size = new System.Drawing.Size(374, 204);
            this.orderSellMini1.StockId = "";
            this.orderSellMini1.TabIndex = 0;
            this.orderSellMini1.txtPinInput = "";
            // 
            // tabWithdraw
            // 
            this.tabWithdraw.BackColor = System.Drawing.Color.SteelBlue;
            this.tabWithdraw.Controls.Add(this.orderWithdrawMini1);
            this.tabWithdraw.Location = new System.Drawing.Point(4, 22);
            this.tabWithdraw.Name = "tabWithdraw";
            this.tabWithdraw.Padding = new System.Windows.Forms.Padding(3);
            this.tabWithdraw.Size = new System.Drawing.Size(380, 217);
            this.tabWithdraw.TabIndex = 2;
            this.tabWithdraw.Text = " WITHDRAW ";
            // 
            // orderWithdrawMini1
            // 
            this.orderWithdrawMini1.BackColor = System.Drawing.Color.Black;
            this.orderWithdrawMini1.BolSavePIN = false;
            this.orderWithdrawMini1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderWithdrawMini1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.orderWithdrawMini1.Location = new System.Drawing.Point(3, 3);
            this.orderWithdrawMini1.Name = "orderWithdrawMini1";
            this.orderWithdrawMini1.Size = new System.Drawing.Size(374, 211);
            this.orderWithdrawMini1.TabIndex = 0;
            this.orderWithdrawMini1.txtPinInput = "";
            // 
            // tabAmend
            // 
            this.tabAmend.BackColor = System.Drawing.Color.Orange;
            this.tabAmend.Controls.Add(this.orderAmmendSellMini1);
            this.tabAmend.Controls.Add(this.orderAmmendBuyMini1);
            this.tabAmend.Location = new System.Drawing.Point(4, 22);
            this.tabAmend.Name = "tabAmend";
            this.tabAmend.Padding = new System.Windows.Forms.Padding(3);
            this.tabAmend.Size = new System.Drawing.Size(380, 210);
            this.tabAmend.TabIndex = 3;
            this.tabAmend.Text = " AMEND ";
            // 
            // orderAmmendSellMini1
            // 
            this.orderAmmendSellMini1.BackColor = System.Drawing.Color.Black;
            this.orderAmmendSellMini1.BolSavePIN = false;
            this.orderAmmendSellMini1.cboclientIDNewAS = this.cboClientID;
            this.orderAmmendSellMini1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderAmmendSellMini1.Location = new System.Drawing.Point(3, 3);
            this.orderAmmendSellMini1.Name = "orderAmmendSellMini1";
            this.orderAmmendSellMini1.Size = new System.Drawing.Size(374, 204);
            this.orderAmmendSellMini1.TabIndex = 1;
            this.orderAmmendSellMini1.txtPinInput = "";
            // 
            // orderAmmendBuyMini1
            // 
            this.orderAmmendBuyMini1.BackColor = System.Drawing.Color.Black;
            this.orderAmmendBuyMini1.BolSavePIN = false;
            this.orderAmmendBuyMini1.cboClientIDNewAB = this.cboClientID;
            this.orderAmmendBuyMini1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderAmmendBuyMini1.Location = new System.Drawing.Point(3, 3);
            this.orderAmmendBuyMini1.Name = "orderAmmendBuyMini1";
            this.orderAmmendBuyMini1.Size = new System.Drawing.Size(374, 204);
            this.orderAmmendBuyMini1.TabIndex = 0;
            this.orderAmmendBuyMini1.txtPinInput = "";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form008
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(390, 278);
            this.Controls.Add(this.splitCon);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(398, 305);
            this.Name = "Form008";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "009";
            this.Text = "Quick Order";
            this.Load += new System.EventHandler(this.frm008_Load);
            this.Activated += new System.EventHandler(this.Form008_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form008_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grdxQuoteB)).EndInit();
            this.splitCon.Panel1.ResumeLayout(false);
            this.splitCon.Panel1.PerformLayout();
            this.splitCon.Panel2.ResumeLayout(false);
            this.splitCon.ResumeLayout(false);
            this.tabctrl.ResumeLayout(false);
            this.tabBuy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s21DSetPtr)).EndInit();
            this.tabSell.ResumeLayout(false);
            this.tabWithdraw.ResumeLayout(false);
            this.tabAmend.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
