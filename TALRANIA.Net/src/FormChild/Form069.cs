/*
 * Builds and sends cash withdrawal requests, stock transfer requests and cancels of pending cash
 * withdrawals, each as a frame on the remote trading socket. Picking a client sends position,
 * detail, header and ratio requests. Their replies arrive as events on the shared
 * Program.DSetTALRANIA data set, and the handlers write the figures into read-only text boxes and
 * a few fields. The button handlers then read those boxes back as formatted text and reparse them,
 * so a withdrawal depends on a client having been selected and its replies having arrived. Events
 * are subscribed in Form69_Load and removed in Form069_FormClosed, and requests sent from here are
 * also added to the local Order table that the withdrawal list shows.
 */
namespace TALRANIA.Net.FormChild
{
    using Janus.Windows.GridEX;
    using TALRANIA.Net.Data;
    using static TALRANIA.Net.Data.S21DSet;
    using TALRANIA.ProtocolFraming.RemoteTrading;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Staff request cash withdrawals to a client's registered bank account here. The form also
    /// sends stock transfer requests and lists pending cash withdrawal requests for cancelling.
    /// </summary>
    public class Form069 : Form
    {
        /// <summary>
        /// Percentage, so 82.5 stands for a server value of 0.825. Above 80, a cash withdrawal is
        /// refused.
        /// </summary>
        private double PotentialRatio;
        /// <summary>
        /// Set only by the portfolio header reply. It picks the ";1" or ";0" suffix that follows
        /// the bank account number in a cash request's ExecInst.
        /// </summary>
        private bool InterBank;
        /// <summary>
        /// This field and the five below it are copied from the selected client's row in
        /// cboClientID_SelectedIndexChanged and go into every order request. They stay null until a
        /// client is found in the Client table.
        /// </summary>
        private string OfficeID;
        private string SalesPersonID;
        private string DealerID;
        private string ControllerID;
        /// <summary>
        /// Holds the client row's Nationality value, which is sent as both InvestorType and
        /// NewInvestorType.
        /// </summary>
        private string TradingAccount;
        private string ComplianceID;
        /// <summary>
        /// Empty until a client is found. Only "MARGIN" gets the NetAC limit.
        /// </summary>
        private string ClientCategory = "";
        /// <summary>
        /// Its DataSource is replaced by each LoadWithdrawList call, and the withdrawal grid is
        /// bound to it.
        /// </summary>
        private BindingSource bsOrder = new BindingSource();
        private IContainer components;
        private Label lblDeposit;
        private Label lblBid;
        private Label lblNetCash;
        /// <summary>
        /// Its text is the key for the client lookups here and the filter that ratio replies must
        /// match.
        /// </summary>
        private ComboBox cboClientID;
        private Label lblClient;
        private TextBox txtWithdrawAmount;
        private Label lblWithdrawAmount;
        private TextBox txtBid;
        private TextBox txtNetCash;
        private TextBox txtNetAC;
        private Button btnWithdrawCash;
        private Button btnWithdrawStock;
        private TextBox txtBalance;
        private TextBox txtNetBalance;
        private TextBox txtOffer;
        private Label lblWithdrawStock;
        private TextBox txtWithdrawStock;
        private Label lblBalance;
        private Label lblOffer;
        private Label lblNetBal;
        private ComboBox cboStockID;
        private Label lblStockID;
        private Label lblOrderPrice;
        private TextBox txtOrderPrice;
        private Label lblShares;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ComboBox cboClientID_BrokerTo;
        private Label label1;
        private ComboBox cboClientIDStockFrom;
        private CheckBox chkClientBroker;
        private Label label3;
        private Label label2;
        private GroupBox gbAccount;
        private Label lblWithdrawBankName;
        private Label lblWithdrawBank;
        private Label lblRDNBankName;
        private Label lblRDNBank;
        private Label label5;
        private Label label4;
        private GroupBox gbCachInfo;
        private TabPage tabPage3;
        /// <summary>
        /// btnWithdraw_Click reads the cells named Selected, OrderStatus and OrderID, so the grid
        /// layout must provide those columns.
        /// </summary>
        private GridEX grdxOrderListWithdraw;
        private Button btnWithdraw;
        private Button btnRefresh;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Display only. The 80% check reads the PotentialRatio field, not this text.
        /// </summary>
        private TextBox txtPotentialRatio;
        private Label label7;
        /// <summary>
        /// The text, including its "%" sign, is sent as CurrentRatio in cash withdrawal requests.
        /// </summary>
        private TextBox txtCurrentRatio;
        private Label label6;

        /// <summary>
        /// Only the controls are built here. The data set events are subscribed later, in
        /// Form69_Load.
        /// </summary>
        public Form069()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The request for all orders is only sent here. The list is rebuilt right away from the
        /// local Order table, so it shows the table as it stands at this call, and a reply that
        /// arrives later appears only on a later reload.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Program.RTradeComm.RequestAllOrder(Program.DSetTALRANIA.LoginData.UserId, Program.StatusUser);
            this.LoadWithdrawList();
        }

        /// <summary>
        /// The guards run in order: connection lost, then portfolio not loaded, then an empty grid.
        /// Only when all three pass are the selected rows turned into cancel requests.
        /// </summary>
        private void btnWithdraw_Click(object sender, EventArgs e)
        {
            if (Program._boolConnectionLost)
            {
                MessageBox.Show("Connection Lost, Please wait after Connection established to send order");
            }
            else if (!Program._CPorfolioLoaded)
            {
                MessageBox.Show("Porfolio data not loaded, Please wait...");
            }
            else if (this.grdxOrderListWithdraw.RowCount <= 0)
            {
                MessageBox.Show("No Order Data, Withdraw failed");
                // An empty grid closes the whole form, not just the tab.
                this.Close();
            }
            else
            {
                // dataIncomplete turns true when any selected E or B row still has OrderID "0".
                // Other selected rows are still cancelled.
                bool dataIncomplete = false;
                GridEXRow row = null;
                List<RTData> list = new List<RTData>();
                RemoteTradingFraming framing = null;
                RTOrderWithdrawData item = null;
                S21DSet.OrderRow[] rowArray = null;
                int index = 0;
                // The first pass scans every grid row and collects cancel requests. The frames are
                // sent only after the scan ends.
                while (true)
                {
                    // Once the scan passes the last row, the collected requests are sent one by
                    // one and the method ends.
                    if (index >= this.grdxOrderListWithdraw.RowCount)
                    {
                        int sendIndex = 0;
                        while (true)
                        {
                            if (sendIndex >= list.Count)
                            {
                                if (dataIncomplete)
                                {
                                    MessageBox.Show("Data not Complete, please check your Order List ");
                                    Program.RTradeComm.RequestAllOrder(Program.DSetTALRANIA.LoginData.UserId, Program.StatusUser);
                                }
                                // A short pause before the refresh requests all orders again and
                                // rebinds the list.
                                Thread.Sleep(100);
                                this.btnRefresh_Click(sender, e);
                                break;
                            }
                            // Each cancel gets its own framing object and its own frame, so three
                            // selected rows mean three sends.
                            framing = new RemoteTradingFraming();
                            Program.RTradeComm.ClientSocket.SendDataRT(framing.CreateFrame(list[sendIndex], 0));
                            sendIndex++;
                        }
                        break;
                    }
                    row = this.grdxOrderListWithdraw.GetRow(index);
                    // Only record rows count, so group or total rows are skipped. The Selected
                    // cell must hold a bool, because unboxing a null value here throws.
                    if ((row.RowType == RowType.Record) && ((bool) row.Cells["Selected"].Value))
                    {
                        // Upper-cased so status codes match in either case. Only E and B rows can
                        // be cancelled.
                        string status = row.Cells["OrderStatus"].Text.ToUpper();
                        if ((status == "E") || (status == "B"))
                        {
                            // OrderID "0" means the request was recorded locally but has no server
                            // id yet. It cannot be cancelled, and the user is told the data is
                            // incomplete.
                            if (row.Cells["OrderID"].Value.ToString() == "0")
                            {
                                dataIncomplete = true;
                            }
                            else
                            {
                                // Status is sent as the grid shows it, not the upper-cased copy
                                // used for the E/B test.
                                item = new RTOrderWithdrawData {
                                    OrderId = row.Cells["OrderID"].Text,
                                    Status = row.Cells["OrderStatus"].Text,
                                    UserId = Program.DSetTALRANIA.LoginData.UserId,
                                    TerminalId = Program.DSetTALRANIA.LoginData.TerminalId
                                };
                                list.Add(item);
                                // The local Order row with the same OrderID is located so its
                                // status can be changed before the list reloads.
                                rowArray = (S21DSet.OrderRow[]) Program.DSetTALRANIA.Order.Select("OrderID = '" + row.Cells["OrderID"].Text + "'");
                                if ((rowArray != null) && (rowArray.Length > 0))
                                {
                                    // The local row is marked "w" and deselected before the frame
                                    // is sent. AcceptChanges commits the edit so the row does not
                                    // stay marked as modified.
                                    rowArray[0]["OrderStatus"] = "w";
                                    rowArray[0]["Selected"] = false;
                                    Program.DSetTALRANIA.Order.AcceptChanges();
                                }
                            }
                        }
                    }
                    // Rows that are not selected, not E or B, or have OrderID "0" are passed over
                    // here without a request.
                    index++;
                }
            }
        }

        /// <summary>
        /// The quantity and price must both parse to non-zero, and the net balance must cover the
        /// quantity. If the net balance is short, the method returns with no message; for example,
        /// net 5,000 against 6,000 shares sends nothing.
        /// </summary>
        private void btnWithdrawStock_Click(object sender, EventArgs e)
        {
            double stockAmount = Program.AppFrmMain.doubletryparse(this.txtWithdrawStock.Text);
            if (stockAmount == 0.0)
            {
                MessageBox.Show("Withdraw stock not valid or zero, please input again");
                this.txtWithdrawStock.Text = "0";
            }
            else if (Program.AppFrmMain.doubletryparse(this.txtOrderPrice.Text) == 0.0)
            {
                MessageBox.Show("Order price not valid or zero, please input again");
                this.txtOrderPrice.Text = "0";
            }
            else if (Program.AppFrmMain.doubletryparse(this.txtNetBalance.Text) >= stockAmount)
            {
                // This must run before the initializer reads Program.DSetTALRANIA.ClientOrderId,
                // so the request carries the new id.
                Program.AppFrmMain.GenerateClientOrderID();
                RemoteTradingFraming framing = new RemoteTradingFraming();
                // ClientId is the source client from the stock tab, while NewClientId is the
                // client selected on the cash tab. OrderLot is the quantity formatted with group
                // separators, so 1500 is sent as "1,500" under a culture that uses commas.
                RTOrderSaveDataRequest data = new RTOrderSaveDataRequest {
                    OrderId = "0",
                    ClientOrderId = Program.DSetTALRANIA.ClientOrderId.ToString(),
                    MarketOrderId = "0",
                    OrderDate = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture),
                    MarketId = "BEJ",
                    BoardId = "RG",
                    BrokerId = "",
                    BuySell = "9",
                    OrderType = "LO",
                    OrderExpire = "6",
                    ExpireTime = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + " 16:15:00",
                    StockId = this.cboStockID.Text,
                    StockType = "RG",
                    StockOptionId = "",
                    Scriptless = "N",
                    LotInShare = "1",
                    Advertisement = "0",
                    ClientId = this.cboClientIDStockFrom.Text,
                    InvestorType = this.TradingAccount,
                    CurrencyId = "IDR",
                    CounterpartUserId = "",
                    CounterpartInvestorType = "",
                    OrderPrice = this.txtOrderPrice.Text,
                    OrderLot = stockAmount.ToString("N0"),
                    BasketOrder = "0",
                    BasketSendTime = "00:00:00",
                    OrderStatus = "o",
                    TradeLimit = "0",
                    StockBalance = this.txtNetBalance.Text,
                    OverLimit = "0",
                    Short = "0",
                    ClientOfficeId = this.OfficeID,
                    SalesId = this.SalesPersonID,
                    DealerId = this.DealerID,
                    ControllerId = this.ControllerID,
                    DoneVolume = "0",
                    EntryTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                    EntryBy = Program.DSetTALRANIA.LoginData.UserId,
                    EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId,
                    SaveStatus = "O",
                    UserId = Program.DSetTALRANIA.LoginData.UserId,
                    NewClientId = this.cboClientID.Text,
                    NewInvestorType = this.TradingAccount,
                    NewTradeLimit = "0",
                    NewOverLimit = "0",
                    Liquidity = "1",
                    CurrentRatio = "0",
                    Counter = "1",
                    TotalCounterSplit = "1",
                    OldLot = "1",
                    PrevOrderId = "0",
                    ComplianceID = this.ComplianceID,
                    HandleInst = "10"
                };
                // When the box is checked the target is a client ID, sent as "YU;" plus the ID.
                // Otherwise it is a broker ID followed by ";".
                if (this.chkClientBroker.Checked)
                {
                    data.ExecInst = "YU;" + this.cboClientID_BrokerTo.Text;
                }
                else
                {
                    data.ExecInst = this.cboClientID_BrokerTo.Text + ";";
                }
                // After sending, the request is added to the local Order table, the boxes are
                // cleared, and the cash tab client's data is requested again.
                Program.RTradeComm.ClientSocket.SendDataRT(framing.CreateFrame(data, 0));
                Program.DSetTALRANIA.AddDataOrder(data);
                this.ClearData();
                this.cboClientID_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// The amount is validated against zero, bank data, the margin limits and the potential
        /// ratio, then the user confirms, NetCash is read once more, and the request is sent. Any
        /// failed check returns without sending.
        /// </summary>
        private void btnWithdrawCash_Click(object sender, EventArgs e)
        {
            double amount = Program.AppFrmMain.doubletryparse(this.txtWithdrawAmount.Text);
            // Setting Text here raises txtWithdrawAmount_TextChanged, which re-validates the
            // amount and may clamp it before the checks below run.
            this.txtWithdrawAmount.Text = amount.ToString("N0");
            // A text that parses to zero, such as an empty box, stops here and resets the box.
            if (amount == 0.0)
            {
                MessageBox.Show("Withdraw amount not valid or  zero, please input again");
                this.txtWithdrawAmount.Text = "0";
            }
            else if (string.IsNullOrEmpty(this.lblWithdrawBank.Text))
            {
                MessageBox.Show("Wait for a while, still request bank account from server");
                this.cboClientID_SelectedIndexChanged(sender, e);
            }
            else
            {
                double available;
                // Margin clients must fit within both NetAC and NetCash. Other clients are only
                // checked against NetCash after the confirmation.
                if (this.ClientCategory == "MARGIN")
                {
                    // Example: NetAC 9,300,000 and amount 9,500,000 give this refusal, while
                    // 9,000,000 goes on to the NetCash check.
                    available = Program.AppFrmMain.doubletryparse(this.txtNetAC.Text);
                    if (amount > available)
                    {
                        MessageBox.Show("Withdraw cash can’t be proceed. Withdraw amount more than net ac - bid");
                        return;
                    }
                    double netCash = Program.AppFrmMain.doubletryparse(this.txtNetCash.Text);
                    // This reads the box text rather than amount, because the TextChanged handler may
                    // have clamped the text.
                    if (Program.AppFrmMain.doubletryparse(this.txtWithdrawAmount.Text) > netCash)
                    {
                        MessageBox.Show("Withdraw cash can’t be proceed. Withdraw amount more than cash available - interest!");
                        // A positive NetCash replaces the amount, so a retry is within the limit.
                        // Otherwise the box is set to "0".
                        if (netCash > 0.0)
                        {
                            this.txtWithdrawAmount.Text = this.txtNetCash.Text;
                        }
                        else
                        {
                            this.txtWithdrawAmount.Text = "0";
                        }
                        return;
                    }
                }
                // This check applies to every client category. A ratio of exactly 80.00 passes,
                // because only values above 80 are refused.
                if (this.PotentialRatio > 80.0)
                {
                    MessageBox.Show("Withdraw cash can’t be proceed. Potential ratio (" + this.PotentialRatio.ToString("N2") + "%) more than 80%!");
                }
                else
                {
                    // The default button is No. Only an explicit Yes continues.
                    if (MessageBox.Show("Withdraw\rAmount : " + amount.ToString("N0"), "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) != DialogResult.No)
                    {
                        // The variable is reused here for NetCash, whatever it held in the margin
                        // branch.
                        available = Program.AppFrmMain.doubletryparse(this.txtNetCash.Text);
                        // NetCash is read again after the confirmation. If it no longer covers the
                        // amount, nothing is sent and no message is shown.
                        if (available >= amount)
                        {
                            // This runs before ClientOrderId is read in the initializer below, so
                            // the request carries whatever id it produces.
                            Program.AppFrmMain.GenerateClientOrderID();
                            RemoteTradingFraming framing = new RemoteTradingFraming();
                            // The amount travels as OrderLot with OrderPrice "1", and the NetCash
                            // text is sent as TradeLimit. The withdrawal account goes into
                            // ExecInst below.
                            RTOrderSaveDataRequest data = new RTOrderSaveDataRequest {
                                OrderId = "0",
                                ClientOrderId = Program.DSetTALRANIA.ClientOrderId.ToString(),
                                MarketOrderId = "0",
                                OrderDate = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture),
                                MarketId = "BEJ",
                                BoardId = "RG",
                                BrokerId = "",
                                BuySell = "8",
                                OrderType = "LO",
                                OrderExpire = "6",
                                ExpireTime = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + " 16:15:00",
                                StockId = "AALI",
                                StockType = "RG",
                                StockOptionId = "",
                                Scriptless = "N",
                                LotInShare = "1",
                                Advertisement = "0",
                                ClientId = this.cboClientID.Text,
                                InvestorType = this.TradingAccount,
                                CurrencyId = "IDR",
                                CounterpartUserId = "",
                                CounterpartInvestorType = "",
                                OrderPrice = "1",
                                OrderLot = amount.ToString("N0"),
                                BasketOrder = "0",
                                BasketSendTime = "00:00:00",
                                OrderStatus = "o",
                                TradeLimit = this.txtNetCash.Text,
                                StockBalance = "0",
                                OverLimit = "0",
                                Short = "0",
                                ClientOfficeId = this.OfficeID,
                                SalesId = this.SalesPersonID,
                                DealerId = this.DealerID,
                                ControllerId = this.ControllerID,
                                DoneVolume = "0",
                                EntryTime = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                                EntryBy = Program.DSetTALRANIA.LoginData.UserId,
                                EntryTerminal = Program.DSetTALRANIA.LoginData.TerminalId,
                                SaveStatus = "O",
                                UserId = Program.DSetTALRANIA.LoginData.UserId,
                                NewClientId = this.cboClientID.Text,
                                NewInvestorType = this.TradingAccount,
                                NewTradeLimit = "0",
                                NewOverLimit = "0",
                                Liquidity = "1",
                                CurrentRatio = this.txtCurrentRatio.Text,
                                Counter = "1",
                                TotalCounterSplit = "1",
                                OldLot = "1",
                                PrevOrderId = "0",
                                ComplianceID = this.ComplianceID,
                                HandleInst = "9"
                            };
                            // ExecInst carries the withdrawal bank account number, then ";1" for
                            // inter-bank or ";0" otherwise.
                            if (this.InterBank)
                            {
                                data.ExecInst = this.lblWithdrawBank.Text + ";1";
                            }
                            else
                            {
                                data.ExecInst = this.lblWithdrawBank.Text + ";0";
                            }
                            // The request is sent and recorded locally with OrderId "0". The cash
                            // boxes are then cleared and the client data is requested again, so
                            // the figures reload from the server.
                            Program.RTradeComm.ClientSocket.SendDataRT(framing.CreateFrame(data, 0));
                            // The local row is added with OrderId "0", which btnWithdraw_Click
                            // treats as not yet cancellable.
                            Program.DSetTALRANIA.AddDataOrder(data);
                            this.ClearData();
                            this.cboClientID_SelectedIndexChanged(sender, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reached from the combo box, from the Withdraw Cash tab, after each send, and when bank
        /// data is missing. It sends the client's data requests, caches its ids, and then asks for
        /// the two ratios.
        /// </summary>
        private void cboClientID_SelectedIndexChanged(object sender, EventArgs e)
        {
            string salesId = "0";
            string dealerId = "0";
            string controllerId = "0";
            // The user's own sales, dealer and controller ids default to "0" when the user row is
            // missing.
            S21DSet.RTUserRow row = Program.DSetTALRANIA.RTUser.FindByUserID(Program.DSetTALRANIA.LoginData.UserId);
            if (row != null)
            {
                salesId = row.AsSales;
                dealerId = row.AsDealer;
                controllerId = row.AsController;
            }
            // A typed ID that is not in the Client table gives null. Then no portfolio requests go
            // out and the cached ids stay, but the ratio requests below are still sent.
            S21DSet.ClientRow clientRow = Program.DSetTALRANIA.Client.FindByClientID(this.cboClientID.Text);
            if (clientRow != null)
            {
                // Three requests go out: position portfolio, portfolio detail and portfolio
                // header. Their replies come back through the handlers subscribed in Form69_Load.
                Program.RTradeComm.RequestClientPositionPortfolio(DateTime.Now.ToString("MM/dd/yy"), Program.DSetTALRANIA.LoginData.UserId, salesId, dealerId, controllerId, "0", "0", clientRow.ClientID, clientRow.OfficeID);
                // A 10 ms pause on the UI thread separates the first two requests.
                Thread.Sleep(10);
                Program.RTradeComm.RequestClientPortfolioDetail(DateTime.Now, this.cboClientID.Text);
                RemoteTradingFraming framing = new RemoteTradingFraming();
                RTClientPortfolioHeaderDataRequest request = new RTClientPortfolioHeaderDataRequest();
                request.ClientId = this.cboClientID.Text;
                Program.RTradeComm.ClientSocket.SendDataRT(framing.CreateFrame(request, 0));
                // These are cached for later order requests. If the client ID is not found, they
                // keep the values of the previously selected client.
                this.OfficeID = clientRow.OfficeID;
                this.SalesPersonID = clientRow.SalesPersonID;
                this.DealerID = clientRow.DealerID;
                this.ControllerID = clientRow.ControllerID;
                this.TradingAccount = clientRow.Nationality;
                this.ComplianceID = clientRow.ComplianceID;
                this.ClientCategory = clientRow.ClientCategory;
            }
            // Resetting means the previous client's ratio is never applied to this one. Until a
            // potential-ratio reply for this client arrives, the 80% check sees 0.
            this.PotentialRatio = 0.0;
            // The ratio requests go out even when the client was not found. The potential ratio
            // request carries the current amount box text.
            Program.AppFrmMain.RequestCurrentRatio(this.cboClientID.Text);
            Program.AppFrmMain.RequestPotentialRatio(this.cboClientID.Text, this.txtWithdrawAmount.Text);
        }

        /// <summary>
        /// Rebuilds the stock list from Client_Stock rows of the source client. Quotes are doubled
        /// so the filter stays valid; "AB'C" becomes 'AB''C'.
        /// </summary>
        private void cboClientIDStockFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cboStockID.Items.Clear();
            S21DSet.Client_StockRow[] rowArray = (S21DSet.Client_StockRow[]) Program.DSetTALRANIA.Client_Stock.Select("ClientID = '" + this.cboClientIDStockFrom.Text.Replace("'", "''") + "'");
            if ((rowArray != null) && (rowArray.Length > 0))
            {
                foreach (S21DSet.Client_StockRow row in rowArray)
                {
                    this.cboStockID.Items.Add(row.StockID);
                }
            }
        }

        private void cboStockID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rows are filtered by the source client box, and only the row whose StockID
            // equals the selected text is shown. If several rows match, the last one fills the
            // boxes.
            S21DSet.Client_StockRow[] rowArray = (S21DSet.Client_StockRow[]) Program.DSetTALRANIA.Client_Stock.Select("ClientID = '" + this.cboClientIDStockFrom.Text.Replace("'", "''") + "'");
            if ((rowArray != null) && (rowArray.Length > 0))
            {
                foreach (S21DSet.Client_StockRow row in rowArray)
                {
                    if (this.cboStockID.Text != row.StockID)
                    {
                        continue;
                    }
                    // Balance is numeric on the row, while Offer and Sell are text and are parsed
                    // first.
                    this.txtBalance.Text = row.Balance.ToString("N0");
                    this.txtOffer.Text = row.Offer;
                    double offer = Program.AppFrmMain.doubletryparse(row.Offer);
                    double sell = Program.AppFrmMain.doubletryparse(row.Sell);
                    // Net balance is what is left after pending sells and offers. Example: Balance
                    // 10,000 - Sell 2,000 - Offer 3,000 = 5,000 shares.
                    double netBalance = row.Balance - sell - offer;
                    this.txtNetBalance.Text = netBalance.ToString("N0");
                }
            }
        }

        /// <summary>
        /// The cash figure boxes stay empty until the next position reply fills them again.
        /// </summary>
        private void ClearData()
        {
            // The cash boxes are emptied, so the withdraw checks parse them as empty until the
            // next position reply fills them.
            this.txtNetAC.Text = "";
            this.txtBid.Text = "";
            this.txtNetCash.Text = "";
            // Setting this text raises txtWithdrawAmount_TextChanged, and that handler runs its
            // limit checks on the emptied boxes.
            this.txtWithdrawAmount.Text = "0";
            this.txtBalance.Text = "";
            this.txtOffer.Text = "";
            this.txtNetBalance.Text = "";
            this.txtWithdrawStock.Text = "0";
            this.txtOrderPrice.Text = "0";
        }

        /// <summary>
        /// Standard designer disposal. The components container is disposed only when disposing is
        /// true and it has been created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lists the stocks of the cash tab client, not of the stock source box. Setting
        /// SelectedIndex raises cboStockID_SelectedIndexChanged, which filters by
        /// cboClientIDStockFrom, so balances appear only when that box's client holds the selected
        /// stock.
        /// </summary>
        private void DSetTALRANIA_OnClientPortfolioDetailData(object sender, ClientPorfolioDetailDataEventArgs e)
        {
            this.cboStockID.Items.Clear();
            S21DSet.Client_StockRow[] rowArray = (S21DSet.Client_StockRow[]) Program.DSetTALRANIA.Client_Stock.Select("ClientID = '" + this.cboClientID.Text.Replace("'", "''") + "'");
            if ((rowArray != null) && (rowArray.Length > 0))
            {
                foreach (S21DSet.Client_StockRow row in rowArray)
                {
                    this.cboStockID.Items.Add(row.StockID);
                }
                if (this.cboStockID.Items.Count > 0)
                {
                    this.cboStockID.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Account 1 is shown as the RDN. Account 3 is the withdrawal account whose number goes
        /// into ExecInst.
        /// </summary>
        private void DSetTALRANIA_OnClientPortfolioHeaderData(object sender, RTClientPortfolioHeaderEventArgs e)
        {
            // Filling lblWithdrawBank here is what lets btnWithdrawCash_Click pass its bank
            // account check.
            this.lblRDNBank.Text = e.Data.BankAccountNo1;
            this.lblRDNBankName.Text = e.Data.BankID1;
            this.lblWithdrawBank.Text = e.Data.BankAccountNo3;
            this.lblWithdrawBankName.Text = e.Data.BankID3;
            // Only "1" sets InterBank; any other value clears it.
            if (e.Data.InterBank == "1")
            {
                this.InterBank = true;
            }
            else
            {
                this.InterBank = false;
            }
        }

        /// <summary>
        /// Figures are read from Client_Cash for the selected client, not from the event arguments.
        /// </summary>
        private void DSetTALRANIA_OnClientPositionPortfolioData(object sender, ClientPositionPorfolioDataEventArgs e)
        {
            // The event's client is not checked. Any position reply refreshes the boxes from the
            // selected client's cash row, and if that row is missing the boxes keep their current
            // text.
            S21DSet.Client_CashRow row = Program.DSetTALRANIA.Client_Cash.FindByClientID(this.cboClientID.Text);
            if (row != null)
            {
                double deposit = Program.AppFrmMain.doubletryparse(row.Deposit);
                double ac = Program.AppFrmMain.doubletryparse(row.AC);
                double buy = Program.AppFrmMain.doubletryparse(row.Buy);
                double sell = Program.AppFrmMain.doubletryparse(row.Sell);
                double bid = Program.AppFrmMain.doubletryparse(row.Bid);
                // Interest is taken as an absolute value, so it always reduces NetAC and NetCash
                // whatever sign the server sends.
                double interest = Math.Abs(Program.AppFrmMain.doubletryparse(row.Interest));
                // Example: Deposit 10,000,000 + AC 2,000,000 - Buy 3,000,000 + Sell 1,000,000 =
                // 10,000,000. Then subtract Bid 500,000 and Interest -200,000 (taken as 200,000)
                // to get NetAC 9,300,000.
                double cash = ((deposit + ac) - buy) + sell;
                double netAC = (cash - bid) - interest;
                this.txtNetAC.Text = netAC.ToString("N0");
                this.txtBid.Text = bid.ToString("N0");
                // NetCash ignores Buy, Sell and Bid. With the numbers above it is 10,000,000 +
                // 2,000,000 - 200,000 = 11,800,000.
                this.txtNetCash.Text = ((deposit + ac) - interest).ToString("N0");
            }
        }

        /// <summary>
        /// Replies for other clients are ignored. Example: a ClientRatio of 0.4567 is shown as
        /// "45.67%".
        /// </summary>
        private void DSetTALRANIA_OnCurrentRatio(object sender, CurrentRatioEventArgs e)
        {
            if (e.ClientID == this.cboClientID.Text)
            {
                double ratioPercent = Program.AppFrmMain.doubletryparse(e.ClientRatio) * 100.0;
                this.txtCurrentRatio.Text = ratioPercent.ToString("N2") + "%";
            }
        }

        private void DSetTALRANIA_OnPotentialRatio(object sender, PotentialRatioEventArgs e)
        {
            // Ratio replies come back asynchronously. Replies for a client other than the one now
            // selected are ignored.
            if (e.ClientID == this.cboClientID.Text)
            {
                // The server ratio is a fraction and is stored here as a percentage. Example:
                // 0.825 becomes 82.5, which blocks a cash withdrawal at the 80% check.
                this.PotentialRatio = Program.AppFrmMain.doubletryparse(e.PotentialRatio) * 100.0;
                this.txtPotentialRatio.Text = this.PotentialRatio.ToString("N2") + "%";
            }
        }

        /// <summary>
        /// Records this form as the program's last active form each time it gets focus.
        /// </summary>
        private void Form069_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// Each removal mirrors a subscription in Form69_Load. A handler added there without a
        /// matching removal here would keep receiving replies after the form closes.
        /// </summary>
        private void Form069_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DSetTALRANIA.OnClientPositionPortfolioData -= new EventHandler<ClientPositionPorfolioDataEventArgs>(this.DSetTALRANIA_OnClientPositionPortfolioData);
            Program.DSetTALRANIA.OnClientPortfolioDetailData -= new EventHandler<ClientPorfolioDetailDataEventArgs>(this.DSetTALRANIA_OnClientPortfolioDetailData);
            Program.DSetTALRANIA.OnClientPortfolioHeaderData -= new EventHandler<RTClientPortfolioHeaderEventArgs>(this.DSetTALRANIA_OnClientPortfolioHeaderData);
            Program.DSetTALRANIA.OnPotentialRatio -= new EventHandler<PotentialRatioEventArgs>(this.DSetTALRANIA_OnPotentialRatio);
            Program.DSetTALRANIA.OnCurrentRatio -= new EventHandler<CurrentRatioEventArgs>(this.DSetTALRANIA_OnCurrentRatio);
        }

        private void Form69_Load(object sender, EventArgs e)
        {
            // DSetTALRANIA is static and outlives this form. Every handler added here is removed
            // in Form069_FormClosed so that no replies reach a closed form.
            Program.DSetTALRANIA.OnClientPositionPortfolioData += new EventHandler<ClientPositionPorfolioDataEventArgs>(this.DSetTALRANIA_OnClientPositionPortfolioData);
            Program.DSetTALRANIA.OnClientPortfolioDetailData += new EventHandler<ClientPorfolioDetailDataEventArgs>(this.DSetTALRANIA_OnClientPortfolioDetailData);
            Program.DSetTALRANIA.OnClientPortfolioHeaderData += new EventHandler<RTClientPortfolioHeaderEventArgs>(this.DSetTALRANIA_OnClientPortfolioHeaderData);
            Program.DSetTALRANIA.OnPotentialRatio += new EventHandler<PotentialRatioEventArgs>(this.DSetTALRANIA_OnPotentialRatio);
            Program.DSetTALRANIA.OnCurrentRatio += new EventHandler<CurrentRatioEventArgs>(this.DSetTALRANIA_OnCurrentRatio);
            // Both client boxes list every Client row in table order, so the two boxes start with
            // the same IDs.
            foreach (S21DSet.ClientRow row in Program.DSetTALRANIA.Client)
            {
                this.cboClientID.Items.Add(row.ClientID);
                this.cboClientIDStockFrom.Items.Add(row.ClientID);
            }
            if (this.cboClientID.Items.Count > 0)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which requests data for the
                // first client. The handlers are already subscribed by then.
                this.cboClientID.SelectedIndex = 0;
            }
            if (this.cboClientIDStockFrom.Items.Count > 0)
            {
                // This raises cboClientIDStockFrom_SelectedIndexChanged, which fills the stock
                // list for the first client.
                this.cboClientIDStockFrom.SelectedIndex = 0;
            }
            // Removing tabPage2 shifts the Withdrawal List tab down to index 1.
            // tabControl1_SelectedIndexChanged relies on that index to reload the list.
            this.tabControl1.TabPages.Remove(this.tabPage2);
        }

        /// <summary>
        /// Designer layout. Besides sizes and positions, it wires the Click, SelectedIndexChanged,
        /// TextChanged, CheckedChanged, Load, FormClosed and Activated handlers, and it loads the
        /// grid layout string from this form's resources under the key
        /// "gridEXLayout1.LayoutString".
        /// </summary>
        private void InitializeComponent()
        {
            GridEXLayout layout = new GridEXLayout();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Form069));
            this.lblDeposit = new Label();
            this.lblBid = new Label();
            this.lblNetCash = new Label();
            this.cboClientID = new ComboBox();
            this.lblClient = new Label();
            this.txtWithdrawAmount = new TextBox();
            this.lblWithdrawAmount = new Label();
            this.txtBid = new TextBox();
            this.txtNetCash = new TextBox();
            this.txtNetAC = new TextBox();
            this.btnWithdrawCash = new Button();
            this.btnWithdrawStock = new Button();
            this.txtBalance = new TextBox();
            this.txtNetBalance = new TextBox();
            this.txtOffer = new TextBox();
            this.lblWithdrawStock = new Label();
            this.txtWithdrawStock = new TextBox();
            this.lblBalance = new Label();
            this.lblOffer = new Label();
            this.lblNetBal = new Label();
            this.cboStockID = new ComboBox();
            this.lblStockID = new Label();
            this.lblOrderPrice = new Label();
            this.txtOrderPrice = new TextBox();
            this.lblShares = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.txtPotentialRatio = new TextBox();
            this.label7 = new Label();
            this.txtCurrentRatio = new TextBox();
            this.label6 = new Label();
            this.gbCachInfo = new GroupBox();
            this.gbAccount = new GroupBox();
            this.lblWithdrawBankName = new Label();
            this.lblWithdrawBank = new Label();
            this.lblRDNBankName = new Label();
            this.lblRDNBank = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.tabPage2 = new TabPage();
            this.label3 = new Label();
            this.label2 = new Label();
            this.chkClientBroker = new CheckBox();
            this.cboClientID_BrokerTo = new ComboBox();
            this.label1 = new Label();
            this.cboClientIDStockFrom = new ComboBox();
            this.tabPage3 = new TabPage();
            this.splitContainer1 = new SplitContainer();
            this.btnWithdraw = new Button();
            this.btnRefresh = new Button();
            this.grdxOrderListWithdraw = new GridEX();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbCachInfo.SuspendLayout();
            this.gbAccount.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grdxOrderListWithdraw.BeginInit();
            base.SuspendLayout();
            this.lblDeposit.AutoSize = true;
            this.lblDeposit.Location = new Point(8, 0x12);
            this.lblDeposit.Name = "lblDeposit";
            this.lblDeposit.Size = new Size(0x3e, 13);
            this.lblDeposit.TabIndex = 11;
            this.lblDeposit.Text = "NetAC - Bid";
            this.lblBid.AutoSize = true;
            this.lblBid.Location = new Point(8, 0x2c);
            this.lblBid.Name = "lblBid";
            this.lblBid.Size = new Size(0x16, 13);
            this.lblBid.TabIndex = 10;
            this.lblBid.Text = "Bid";
            this.lblNetCash.AutoSize = true;
            this.lblNetCash.Location = new Point(8, 0x47);
            this.lblNetCash.Name = "lblNetCash";
            this.lblNetCash.Size = new Size(0x78, 13);
            this.lblNetCash.TabIndex = 9;
            this.lblNetCash.Text = "Cash available - Interest";
            this.cboClientID.FormattingEnabled = true;
            this.cboClientID.Location = new Point(0x89, 8);
            this.cboClientID.Name = "cboClientID";
            this.cboClientID.Size = new Size(0x79, 0x15);
            this.cboClientID.TabIndex = 1;
            this.cboClientID.SelectedIndexChanged += new EventHandler(this.cboClientID_SelectedIndexChanged);
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new Point(9, 11);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new Size(0x2f, 13);
            this.lblClient.TabIndex = 7;
            this.lblClient.Text = "Client ID";
            this.txtWithdrawAmount.Location = new Point(0x89, 0x23);
            this.txtWithdrawAmount.Name = "txtWithdrawAmount";
            this.txtWithdrawAmount.Size = new Size(0x79, 20);
            this.txtWithdrawAmount.TabIndex = 5;
            this.txtWithdrawAmount.TextAlign = HorizontalAlignment.Right;
            this.txtWithdrawAmount.TextChanged += new EventHandler(this.txtWithdrawAmount_TextChanged);
            this.lblWithdrawAmount.AutoSize = true;
            this.lblWithdrawAmount.Location = new Point(9, 0x26);
            this.lblWithdrawAmount.Name = "lblWithdrawAmount";
            this.lblWithdrawAmount.Size = new Size(0x2b, 13);
            this.lblWithdrawAmount.TabIndex = 0x10;
            this.lblWithdrawAmount.Text = "Amount";
            this.txtBid.Location = new Point(0x81, 0x29);
            this.txtBid.Name = "txtBid";
            this.txtBid.ReadOnly = true;
            this.txtBid.Size = new Size(0x79, 20);
            this.txtBid.TabIndex = 3;
            this.txtBid.TabStop = false;
            this.txtBid.TextAlign = HorizontalAlignment.Right;
            this.txtNetCash.Location = new Point(0x81, 0x44);
            this.txtNetCash.Name = "txtNetCash";
            this.txtNetCash.ReadOnly = true;
            this.txtNetCash.Size = new Size(0x79, 20);
            this.txtNetCash.TabIndex = 4;
            this.txtNetCash.TabStop = false;
            this.txtNetCash.TextAlign = HorizontalAlignment.Right;
            this.txtNetAC.Location = new Point(0x81, 15);
            this.txtNetAC.Name = "txtNetAC";
            this.txtNetAC.ReadOnly = true;
            this.txtNetAC.Size = new Size(0x79, 20);
            this.txtNetAC.TabIndex = 2;
            this.txtNetAC.TabStop = false;
            this.txtNetAC.TextAlign = HorizontalAlignment.Right;
            this.btnWithdrawCash.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnWithdrawCash.Location = new Point(0x195, 0xb0);
            this.btnWithdrawCash.Name = "btnWithdrawCash";
            this.btnWithdrawCash.Size = new Size(0x79, 0x1d);
            this.btnWithdrawCash.TabIndex = 7;
            this.btnWithdrawCash.Text = "WITHDRAW";
            this.btnWithdrawCash.UseVisualStyleBackColor = true;
            this.btnWithdrawCash.Click += new EventHandler(this.btnWithdrawCash_Click);
            this.btnWithdrawStock.Location = new Point(0x78, 0xd7);
            this.btnWithdrawStock.Name = "btnWithdrawStock";
            this.btnWithdrawStock.Size = new Size(0x68, 0x17);
            this.btnWithdrawStock.TabIndex = 13;
            this.btnWithdrawStock.Text = "Withdraw Stock";
            this.btnWithdrawStock.UseVisualStyleBackColor = true;
            this.btnWithdrawStock.Click += new EventHandler(this.btnWithdrawStock_Click);
            this.txtBalance.Location = new Point(0x67, 0x38);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new Size(0x79, 20);
            this.txtBalance.TabIndex = 8;
            this.txtBalance.TabStop = false;
            this.txtBalance.TextAlign = HorizontalAlignment.Right;
            this.txtNetBalance.Location = new Point(0x67, 0x6d);
            this.txtNetBalance.Name = "txtNetBalance";
            this.txtNetBalance.ReadOnly = true;
            this.txtNetBalance.Size = new Size(0x79, 20);
            this.txtNetBalance.TabIndex = 10;
            this.txtNetBalance.TabStop = false;
            this.txtNetBalance.TextAlign = HorizontalAlignment.Right;
            this.txtOffer.Location = new Point(0x67, 0x52);
            this.txtOffer.Name = "txtOffer";
            this.txtOffer.ReadOnly = true;
            this.txtOffer.Size = new Size(0x79, 20);
            this.txtOffer.TabIndex = 9;
            this.txtOffer.TabStop = false;
            this.txtOffer.TextAlign = HorizontalAlignment.Right;
            this.lblWithdrawStock.AutoSize = true;
            this.lblWithdrawStock.Location = new Point(8, 0x8a);
            this.lblWithdrawStock.Name = "lblWithdrawStock";
            this.lblWithdrawStock.Size = new Size(0x53, 13);
            this.lblWithdrawStock.TabIndex = 0x19;
            this.lblWithdrawStock.Text = "Withdraw Stock";
            this.txtWithdrawStock.Location = new Point(0x67, 0x87);
            this.txtWithdrawStock.Name = "txtWithdrawStock";
            this.txtWithdrawStock.Size = new Size(0x79, 20);
            this.txtWithdrawStock.TabIndex = 11;
            this.txtWithdrawStock.TextAlign = HorizontalAlignment.Right;
            this.txtWithdrawStock.TextChanged += new EventHandler(this.txtWithdrawStock_TextChanged);
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new Point(8, 0x3b);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new Size(0x2e, 13);
            this.lblBalance.TabIndex = 0x18;
            this.lblBalance.Text = "Balance";
            this.lblOffer.AutoSize = true;
            this.lblOffer.Location = new Point(8, 0x55);
            this.lblOffer.Name = "lblOffer";
            this.lblOffer.Size = new Size(0x1e, 13);
            this.lblOffer.TabIndex = 0x17;
            this.lblOffer.Text = "Offer";
            this.lblNetBal.AutoSize = true;
            this.lblNetBal.Location = new Point(8, 0x70);
            this.lblNetBal.Name = "lblNetBal";
            this.lblNetBal.Size = new Size(0x42, 13);
            this.lblNetBal.TabIndex = 0x16;
            this.lblNetBal.Text = "Net Balance";
            this.cboStockID.FormattingEnabled = true;
            this.cboStockID.Location = new Point(0x67, 0x1f);
            this.cboStockID.Name = "cboStockID";
            this.cboStockID.Size = new Size(0x79, 0x15);
            this.cboStockID.TabIndex = 7;
            this.cboStockID.SelectedIndexChanged += new EventHandler(this.cboStockID_SelectedIndexChanged);
            this.lblStockID.AutoSize = true;
            this.lblStockID.Location = new Point(8, 0x22);
            this.lblStockID.Name = "lblStockID";
            this.lblStockID.Size = new Size(0x31, 13);
            this.lblStockID.TabIndex = 0x1b;
            this.lblStockID.Text = "Stock ID";
            this.lblOrderPrice.AutoSize = true;
            this.lblOrderPrice.Location = new Point(8, 0xa4);
            this.lblOrderPrice.Name = "lblOrderPrice";
            this.lblOrderPrice.Size = new Size(60, 13);
            this.lblOrderPrice.TabIndex = 0x1d;
            this.lblOrderPrice.Text = "Order Price";
            this.txtOrderPrice.Location = new Point(0x67, 0xa1);
            this.txtOrderPrice.Name = "txtOrderPrice";
            this.txtOrderPrice.Size = new Size(0x79, 20);
            this.txtOrderPrice.TabIndex = 12;
            this.txtOrderPrice.TextAlign = HorizontalAlignment.Right;
            this.txtOrderPrice.TextChanged += new EventHandler(this.txtOrderPrice_TextChanged);
            this.lblShares.AutoSize = true;
            this.lblShares.Location = new Point(0xe3, 0x8a);
            this.lblShares.Name = "lblShares";
            this.lblShares.Size = new Size(40, 13);
            this.lblShares.TabIndex = 30;
            this.lblShares.Text = "Shares";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x22c, 0xf8);
            this.tabControl1.TabIndex = 0x22;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPage1.Controls.Add(this.txtPotentialRatio);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtCurrentRatio);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.gbCachInfo);
            this.tabPage1.Controls.Add(this.gbAccount);
            this.tabPage1.Controls.Add(this.lblClient);
            this.tabPage1.Controls.Add(this.cboClientID);
            this.tabPage1.Controls.Add(this.txtWithdrawAmount);
            this.tabPage1.Controls.Add(this.lblWithdrawAmount);
            this.tabPage1.Controls.Add(this.btnWithdrawCash);
            this.tabPage1.Location = new Point(4, 0x16);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x224, 0xde);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Withdraw Cash";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.txtPotentialRatio.Location = new Point(0x195, 0x23);
            this.txtPotentialRatio.Name = "txtPotentialRatio";
            this.txtPotentialRatio.ReadOnly = true;
            this.txtPotentialRatio.Size = new Size(0x79, 20);
            this.txtPotentialRatio.TabIndex = 0x26;
            this.txtPotentialRatio.TabStop = false;
            this.txtPotentialRatio.TextAlign = HorizontalAlignment.Right;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x11c, 0x26);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x4c, 13);
            this.label7.TabIndex = 0x27;
            this.label7.Text = "Potential Ratio";
            this.txtCurrentRatio.Location = new Point(0x195, 11);
            this.txtCurrentRatio.Name = "txtCurrentRatio";
            this.txtCurrentRatio.ReadOnly = true;
            this.txtCurrentRatio.Size = new Size(0x79, 20);
            this.txtCurrentRatio.TabIndex = 0x24;
            this.txtCurrentRatio.TabStop = false;
            this.txtCurrentRatio.TextAlign = HorizontalAlignment.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x11c, 14);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x45, 13);
            this.label6.TabIndex = 0x25;
            this.label6.Text = "Current Ratio";
            this.gbCachInfo.Controls.Add(this.txtBid);
            this.gbCachInfo.Controls.Add(this.txtNetCash);
            this.gbCachInfo.Controls.Add(this.txtNetAC);
            this.gbCachInfo.Controls.Add(this.lblDeposit);
            this.gbCachInfo.Controls.Add(this.lblBid);
            this.gbCachInfo.Controls.Add(this.lblNetCash);
            this.gbCachInfo.Location = new Point(0x114, 0x3d);
            this.gbCachInfo.Name = "gbCachInfo";
            this.gbCachInfo.Size = new Size(0x106, 100);
            this.gbCachInfo.TabIndex = 0x23;
            this.gbCachInfo.TabStop = false;
            this.gbCachInfo.Text = "Cash Info";
            this.gbAccount.Controls.Add(this.lblWithdrawBankName);
            this.gbAccount.Controls.Add(this.lblWithdrawBank);
            this.gbAccount.Controls.Add(this.lblRDNBankName);
            this.gbAccount.Controls.Add(this.lblRDNBank);
            this.gbAccount.Controls.Add(this.label5);
            this.gbAccount.Controls.Add(this.label4);
            this.gbAccount.Location = new Point(8, 0x3d);
            this.gbAccount.Name = "gbAccount";
            this.gbAccount.Size = new Size(0x106, 100);
            this.gbAccount.TabIndex = 0x22;
            this.gbAccount.TabStop = false;
            this.gbAccount.Text = "Accounts";
            this.lblWithdrawBankName.AutoSize = true;
            this.lblWithdrawBankName.Location = new Point(0x7e, 0x51);
            this.lblWithdrawBankName.Name = "lblWithdrawBankName";
            this.lblWithdrawBankName.Size = new Size(0, 13);
            this.lblWithdrawBankName.TabIndex = 0x16;
            this.lblWithdrawBank.AutoSize = true;
            this.lblWithdrawBank.Location = new Point(0x7e, 0x43);
            this.lblWithdrawBank.Name = "lblWithdrawBank";
            this.lblWithdrawBank.Size = new Size(0, 13);
            this.lblWithdrawBank.TabIndex = 0x15;
            this.lblRDNBankName.AutoSize = true;
            this.lblRDNBankName.Location = new Point(0x7e, 40);
            this.lblRDNBankName.Name = "lblRDNBankName";
            this.lblRDNBankName.Size = new Size(0, 13);
            this.lblRDNBankName.TabIndex = 20;
            this.lblRDNBank.AutoSize = true;
            this.lblRDNBank.Location = new Point(0x7e, 0x1a);
            this.lblRDNBank.Name = "lblRDNBank";
            this.lblRDNBank.Size = new Size(0, 13);
            this.lblRDNBank.TabIndex = 0x13;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 0x43);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x4b, 13);
            this.label5.TabIndex = 0x12;
            this.label5.Text = "Bank Account";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 0x1a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x1f, 13);
            this.label4.TabIndex = 0x11;
            this.label4.Text = "RDN";
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.chkClientBroker);
            this.tabPage2.Controls.Add(this.cboClientID_BrokerTo);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.cboClientIDStockFrom);
            this.tabPage2.Controls.Add(this.txtNetBalance);
            this.tabPage2.Controls.Add(this.lblShares);
            this.tabPage2.Controls.Add(this.lblNetBal);
            this.tabPage2.Controls.Add(this.lblOrderPrice);
            this.tabPage2.Controls.Add(this.lblOffer);
            this.tabPage2.Controls.Add(this.txtOrderPrice);
            this.tabPage2.Controls.Add(this.lblBalance);
            this.tabPage2.Controls.Add(this.cboStockID);
            this.tabPage2.Controls.Add(this.txtWithdrawStock);
            this.tabPage2.Controls.Add(this.lblStockID);
            this.tabPage2.Controls.Add(this.lblWithdrawStock);
            this.tabPage2.Controls.Add(this.btnWithdrawStock);
            this.tabPage2.Controls.Add(this.txtOffer);
            this.tabPage2.Controls.Add(this.txtBalance);
            this.tabPage2.Location = new Point(4, 0x16);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(0x224, 0xde);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Withdraw Stock";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(230, 0x3b);
            this.label3.Name = "label3";
            this.label3.Size = new Size(40, 13);
            this.label3.TabIndex = 0x25;
            this.label3.Text = "Shares";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0xe3, 0x70);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 13);
            this.label2.TabIndex = 0x24;
            this.label2.Text = "Shares";
            this.chkClientBroker.AutoSize = true;
            this.chkClientBroker.Location = new Point(11, 190);
            this.chkClientBroker.Name = "chkClientBroker";
            this.chkClientBroker.Size = new Size(0x44, 0x11);
            this.chkClientBroker.TabIndex = 0x23;
            this.chkClientBroker.Text = "BrokerID";
            this.chkClientBroker.UseVisualStyleBackColor = true;
            this.chkClientBroker.CheckedChanged += new EventHandler(this.chkClientBroker_CheckedChanged);
            this.cboClientID_BrokerTo.FormattingEnabled = true;
            this.cboClientID_BrokerTo.Location = new Point(0x67, 0xbc);
            this.cboClientID_BrokerTo.Name = "cboClientID_BrokerTo";
            this.cboClientID_BrokerTo.Size = new Size(0x79, 0x15);
            this.cboClientID_BrokerTo.TabIndex = 0x21;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2f, 13);
            this.label1.TabIndex = 0x20;
            this.label1.Text = "Client ID";
            this.cboClientIDStockFrom.FormattingEnabled = true;
            this.cboClientIDStockFrom.Location = new Point(0x67, 6);
            this.cboClientIDStockFrom.Name = "cboClientIDStockFrom";
            this.cboClientIDStockFrom.Size = new Size(0x79, 0x15);
            this.cboClientIDStockFrom.TabIndex = 0x1f;
            this.cboClientIDStockFrom.SelectedIndexChanged += new EventHandler(this.cboClientIDStockFrom_SelectedIndexChanged);
            this.tabPage3.Controls.Add(this.splitContainer1);
            this.tabPage3.Location = new Point(4, 0x16);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(0x224, 0xde);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Withdrawal List";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.btnWithdraw);
            this.splitContainer1.Panel1.Controls.Add(this.btnRefresh);
            this.splitContainer1.Panel2.Controls.Add(this.grdxOrderListWithdraw);
            this.splitContainer1.Size = new Size(0x21e, 0xd8);
            this.splitContainer1.SplitterDistance = 0x1f;
            this.splitContainer1.TabIndex = 13;
            this.btnWithdraw.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnWithdraw.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnWithdraw.Location = new Point(0x17d, 4);
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.Size = new Size(0x4b, 0x17);
            this.btnWithdraw.TabIndex = 12;
            this.btnWithdraw.Text = "Withdraw";
            this.btnWithdraw.UseVisualStyleBackColor = true;
            this.btnWithdraw.Click += new EventHandler(this.btnWithdraw_Click);
            this.btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRefresh.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnRefresh.Location = new Point(0x1d0, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(0x4b, 0x17);
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            layout.IsCurrentLayout = true;
            layout.Key = "OrderListWithdraw";
            layout.LayoutString = manager.GetString("gridEXLayout1.LayoutString");
            this.grdxOrderListWithdraw.Layouts.AddRange(new GridEXLayout[] { layout });
            this.grdxOrderListWithdraw.AlternatingColors = true;
            this.grdxOrderListWithdraw.AlternatingRowFormatStyle.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.grdxOrderListWithdraw.CardCaptionFormatStyle.BackColorGradient = Color.White;
            this.grdxOrderListWithdraw.Dock = DockStyle.Fill;
            this.grdxOrderListWithdraw.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.grdxOrderListWithdraw.FrozenColumns = 1;
            this.grdxOrderListWithdraw.GroupByBoxVisible = false;
            this.grdxOrderListWithdraw.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroup;
            this.grdxOrderListWithdraw.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.grdxOrderListWithdraw.Location = new Point(0, 0);
            this.grdxOrderListWithdraw.Name = "grdxOrderListWithdraw";
            this.grdxOrderListWithdraw.RowFormatStyle.BackColor = SystemColors.ControlLightLight;
            this.grdxOrderListWithdraw.SaveSettings = false;
            this.grdxOrderListWithdraw.Size = new Size(0x21e, 0xb5);
            this.grdxOrderListWithdraw.TabIndex = 10;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x22c, 0xf8);
            base.Controls.Add(this.tabControl1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form069";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Withdraw Cash";
            base.FormClosed += new FormClosedEventHandler(this.Form069_FormClosed);
            base.Load += new EventHandler(this.Form69_Load);
            base.Activated += new EventHandler(this.Form069_Activated);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbCachInfo.ResumeLayout(false);
            this.gbCachInfo.PerformLayout();
            this.gbAccount.ResumeLayout(false);
            this.gbAccount.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grdxOrderListWithdraw.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Rebinds the withdrawal grid through bsOrder to cash withdrawal rows of the local Order
        /// table.
        /// </summary>
        private void LoadWithdrawList()
        {
            // A null or empty Order table leaves the grid bound to whatever it showed before.
            if ((Program.DSetTALRANIA.Order != null) && (Program.DSetTALRANIA.Order.Count > 0))
            {
                // Only BuySell '8' rows are listed, which is the value cash withdrawal requests
                // are sent with. Select returns a fixed array, so rows added to Order later appear
                // only when the list is loaded again. If Order is empty, the grid keeps its
                // previous source.
                this.bsOrder.DataSource = Program.DSetTALRANIA.Order.Select("BuySell = '8'");
                this.grdxOrderListWithdraw.DataSource = this.bsOrder;
            }
        }

        /// <summary>
        /// Switching tabs reloads data for the tab just shown, so the cash figures and the list
        /// refresh on each visit.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.tabControl1.SelectedIndex;
            // Index 0 is Withdraw Cash, where the selected client's data is requested again. Since
            // tabPage2 is removed at load, index 1 is the Withdrawal List.
            if (selectedIndex == 0)
            {
                this.cboClientID_SelectedIndexChanged(sender, e);
            }
            else if ((selectedIndex == 1) || (selectedIndex == 2))
            {
                this.LoadWithdrawList();
            }
        }

        /// <summary>
        /// The order price box is reset to "0" when absolute returns true. No other limit applies
        /// to the price here.
        /// </summary>
        private void txtOrderPrice_TextChanged(object sender, EventArgs e)
        {
            // When absolute returns true, the price is reset to 0.
            if (Program.AppFrmMain.absolute(this.txtOrderPrice.Text))
            {
                this.txtOrderPrice.Text = "0";
            }
        }

        /// <summary>
        /// Example for a non-margin client with NetCash 11,800,000: typing 12,000,000 shows the
        /// message and sets the text to "11,800,000". The handler then runs again, finds the amount
        /// within the limit and requests the potential ratio.
        /// </summary>
        private void txtWithdrawAmount_TextChanged(object sender, EventArgs e)
        {
            // When absolute returns true, the amount is reset to 0.
            if (Program.AppFrmMain.absolute(this.txtWithdrawAmount.Text))
            {
                MessageBox.Show("Withdraw amount must greater than zero!!!");
                this.txtWithdrawAmount.Text = "0";
            }
            else
            {
                // NetCash is the limit for non-margin clients. The margin branch replaces it with
                // NetAC.
                double limit = Program.AppFrmMain.doubletryparse(this.txtNetCash.Text);
                // Margin clients are limited here by NetAC only; btnWithdrawCash_Click also checks
                // NetCash. When over the limit, the amount is clamped to the limit, or to 0 if the
                // limit is not positive. Setting Text raises this handler again with the clamped
                // value.
                if (this.ClientCategory == "MARGIN")
                {
                    limit = Program.AppFrmMain.doubletryparse(this.txtNetAC.Text);
                    if (Program.AppFrmMain.doubletryparse(this.txtWithdrawAmount.Text) > limit)
                    {
                        MessageBox.Show("Withdraw cash can’t be proceed. Withdraw amount more than net ac - bid!");
                        if (limit > 0.0)
                        {
                            this.txtWithdrawAmount.Text = this.txtNetAC.Text;
                        }
                        else
                        {
                            this.txtWithdrawAmount.Text = "0";
                        }
                        return;
                    }
                }
                else if (Program.AppFrmMain.doubletryparse(this.txtWithdrawAmount.Text) > limit)
                {
                    MessageBox.Show("Withdraw cash can’t be proceed. Withdraw amount more than cash available - interest!");
                    if (limit > 0.0)
                    {
                        this.txtWithdrawAmount.Text = this.txtNetCash.Text;
                    }
                    else
                    {
                        this.txtWithdrawAmount.Text = "0";
                    }
                    return;
                }
                // The potential ratio is requested only for an amount within the limit. Its reply
                // sets PotentialRatio, which the withdraw button checks.
                Program.AppFrmMain.RequestPotentialRatio(this.cboClientID.Text, this.txtWithdrawAmount.Text);
            }
        }

        /// <summary>
        /// Clamps the stock quantity without showing a message. Setting the text raises this
        /// handler again, which then finds the value within range.
        /// </summary>
        private void txtWithdrawStock_TextChanged(object sender, EventArgs e)
        {
            if (Program.AppFrmMain.absolute(this.txtWithdrawStock.Text))
            {
                this.txtWithdrawStock.Text = "0";
            }
            // Example: net balance "5,000" and typed 6000 give the text "5,000". Both values are
            // parsed through doubletryparse, so the formatted text is compared as a number.
            double netBalance = Program.AppFrmMain.doubletryparse(this.txtNetBalance.Text);
            // The stock quantity is clamped to the net balance.
            if (Program.AppFrmMain.doubletryparse(this.txtWithdrawStock.Text) > netBalance)
            {
                this.txtWithdrawStock.Text = this.txtNetBalance.Text;
            }
        }

        /// <summary>
        /// The target list switches between client IDs and broker IDs. The check box text names
        /// which kind is listed.
        /// </summary>
        private void chkClientBroker_CheckedChanged(object sender, EventArgs e)
        {
            // The list and any typed target are cleared first, so the previous kind of ID is not
            // sent by mistake.
            this.cboClientID_BrokerTo.Items.Clear();
            this.cboClientID_BrokerTo.Text = "";
            if (this.chkClientBroker.Checked)
            {
                // Checked lists every Client row, which btnWithdrawStock_Click sends with the
                // "YU;" prefix.
                this.chkClientBroker.Text = "ClientID";
                foreach (S21DSet.ClientRow row in Program.DSetTALRANIA.Client)
                {
                    this.cboClientID_BrokerTo.Items.Add(row.ClientID);
                }
            }
            else
            {
                this.chkClientBroker.Text = "BrokerID";
                // Unchecked lists every Broker row. Those IDs are sent followed by ";".
                foreach (S21DSet.BrokerRow brokerRow in Program.DSetTALRANIA.Broker)
                {
                    this.cboClientID_BrokerTo.Items.Add(brokerRow.BrokerID);
                }
            }
        }
    }
}
