/*
 * Shows a window holding one buy and one sell amendment control, and shows only the side picked by
 * the shared clipboard's order label. The PIN text and the Save PIN choice are copied to both
 * controls. On activation, when the clipboard page name is "AMDHIT", the window moves quote
 * interest from the visible control's last stock to the clipboard stock. It then sends a
 * subscription frame, remembers the subscribed code and reloads both controls. The OK function key
 * runs the visible side's amend action, and a send from either control closes the window, which
 * drops the quote interest.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.IqpFraming;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Both amend controls fill the same area below the PIN panel, so the Visible flags and
    /// BringToFront decide which one the user sees.
    /// </summary>
    public class Form007 : System.Windows.Forms.Form, IFormHandleShortcut
    {

        // Quote code (stock code plus market suffix) last subscribed by this window.
        private string subscribedQuoteCode;

        public Form007( )
        {
            InitializeComponent();

        }

       #region METHODS

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region EVENT

        private void Form007_Load(System.Object sender, System.EventArgs e)
        {
            //part of designmode
            if (this.DesignMode == true)
            {
                return;
            }


            // Any label other than "B", including null or empty, shows the sell control.
            if (Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clp_lblOrder) == "B")
            {
                orderAmmendBuyBang1.Visible = true;
                orderAmmendSellBang1.Visible = false;
                orderAmmendBuyBang1.BringToFront();
            }
            else
            {
                orderAmmendBuyBang1.Visible = false;
                orderAmmendSellBang1.Visible = true;
                orderAmmendSellBang1.BringToFront();
            }

            // Setting Checked from its default false raises optSavePIN_CheckedChanged, which
            // pushes the flag into both controls.
            if (Program.PINState == Program.ePINState.eStLogin)
            {
                optSavePIN.Checked = true;
            }
            orderAmmendBuyBang1.OnAmendBuySendClick += new EventHandler<EventArgs>(orderAmmendBuyBang1_OnAmendBuySendClick);
            orderAmmendSellBang1.OnAmendSellSendClick += new EventHandler<EventArgs>(orderAmmendSellBang1_OnAmendSellSendClick);
        }

        private void orderAmmendSellBang1_OnAmendSellSendClick(object sender, EventArgs e)
        {
            // Closing here runs Form007_FormClosed, which unhooks the controls and drops the quote
            // interest.
            this.Close();
        }

        private void orderAmmendBuyBang1_OnAmendBuySendClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Form007_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {

            if (this.DesignMode == true)
            {
                return;
            }
            // Exceptions from unhooking either control are swallowed, so the quote interest below
            // is still dropped.
            try
            {
                orderAmmendBuyBang1.CloseEventHandlerForm();
                orderAmmendSellBang1.CloseEventHandlerForm();
            }
            catch (Exception)
            {
            }
            // Drops quote interest for the code this window last subscribed, or the clipboard stock code if none.
            Program.IqpInfoComm.DeinterestingOnQuote(subscribedQuoteCode ?? Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clp_StockCode));
        }

        private void txtPIN_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Both controls get every change, so the PIN stays in place when Activated switches
            // the visible side.
            orderAmmendBuyBang1.txtPinInput = this.txtPIN.Text;
            orderAmmendSellBang1.txtPinInput = this.txtPIN.Text;
        }
        #endregion

        #region implementation of interface IFormHandleShortcut

        //process F keys
        public bool MenuItemClick(System.Object sender, System.EventArgs e)
        {

            // Only the OK key is handled here; any other tag returns false.
            if (Program.GetTag(sender) == (int)EnumFormFuncKey.OK)
            {

                // The label is read again at key time, so it follows any change made to it after
                // Load.
                if (Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clp_lblOrder) == "B")
                {

                    orderAmmendBuyBang1.BtnAmmendBClick(sender, e);
                }
                else
                {
                    orderAmmendSellBang1.BtnAmmendSClick(sender, e);
                }
                return true;
            }

            return false;

        }
        #endregion

        #region EVENT

        private void Form007_Activated(object sender, System.EventArgs e)
        {

            if (this.DesignMode == true)
            {
                return;
            }
            Program.LastActiveForm = this;
            //STK_CODE, MKT_TYPE, PAGE NAME


            string StockCode = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clp_StockCode);
            string StockQCode = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clp_MarketCode);
            string RefPage = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clp_PageName);
            // A null page name becomes empty, so the ToUpper call below cannot throw.
            RefPage = string.IsNullOrEmpty(RefPage) == true ? "" : RefPage;
            // The work runs only on the first activation after the page name was set to "AMDHIT".
            // Clearing it below makes later activations, such as returning from another window, do
            // nothing.
            if (RefPage.ToUpper() == "AMDHIT")
            {

                // Drops interest in the stock the visible control last showed before moving to the
                // new one.
                if (this.orderAmmendBuyBang1.Visible == true)
                {
                    Program.IqpInfoComm.DeinterestingOnQuote(orderAmmendBuyBang1.getLastStockID);
                }
                else
                {
                    Program.IqpInfoComm.DeinterestingOnQuote(orderAmmendSellBang1.getLastStockID);
                }

                // Market code "RG" adds no suffix. Stock "ABC" with "RG" gives "ABC", while with
                // "XY" it gives "ABCXY".
                Program.IqpInfoComm.InterestingOnQuote(StockCode + (StockQCode == "RG" ? "" : StockQCode));
                send_quote_subscribtion(StockCode + (StockQCode == "RG" ? "" : StockQCode));
                // Stored so that FormClosed drops the same code that was subscribed here.
                subscribedQuoteCode = StockCode + (StockQCode == "RG" ? "" : StockQCode);
                //clear 
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clp_PageName, "");

                if (Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clp_lblOrder) == "B")
                {
                    orderAmmendBuyBang1.Visible = true;
                    orderAmmendSellBang1.Visible = false;
                    orderAmmendBuyBang1.BringToFront();
                }
                else
                {
                    orderAmmendBuyBang1.Visible = false;
                    orderAmmendSellBang1.Visible = true;
                    orderAmmendSellBang1.BringToFront();
                }

                // Both controls reload, including the hidden one, after visibility is settled.
                orderAmmendBuyBang1.OrderAmmendBuyMini_Load(sender, e);
                orderAmmendSellBang1.OrderAmmendSellMini_Load(sender, e);
            }
        }


        void send_quote_subscribtion(string StockCodeA)
        {

            // Builds one subscription frame for a single stock with six quote fields: code,
            // status, bid price and volume, and offer price and volume. The frame is sent as UTF-8
            // bytes over the IQP client socket.
            IqpProtocolFraming DDProt = Program.IqpInfoComm.IQPlusFraming;

            SubscribtionFrameData SDatas = new SubscribtionFrameData();

            SDatas.Clear();

            SDatas.SubscribeStock(StockCodeA);
            SDatas.SubscribeField(EnumQuoteFieldIdCode.Code);
            SDatas.SubscribeField(EnumQuoteFieldIdCode.Status);
            SDatas.SubscribeField(EnumQuoteFieldIdCode.BidPrice);
            SDatas.SubscribeField(EnumQuoteFieldIdCode.BidVolume);
            SDatas.SubscribeField(EnumQuoteFieldIdCode.OfferPrice);
            SDatas.SubscribeField(EnumQuoteFieldIdCode.OfferVolume);
            Program.IqpInfoComm.ClientSocket.SendDataIqp(Encoding.UTF8.GetBytes(DDProt.CreateFrame(SDatas)));
        }

        #endregion

        private void optSavePIN_CheckedChanged(object sender, EventArgs e)
        {
            // Both controls get the same flag, whichever side is visible.
            orderAmmendBuyBang1.BolSavePIN = optSavePIN.Checked;
            orderAmmendSellBang1.BolSavePIN = optSavePIN.Checked;
        }
        #region DESIGNER METHODS

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.TextBox txtPIN;
        private CustomizedControl.OrderAmmendSellBang orderAmmendSellBang1;
        private CustomizedControl.OrderAmmendBuyBang orderAmmendBuyBang1;
        private CheckBox optSavePIN;

        /// <summary>
        /// The PIN panel docks to the top at 26 pixels high. Both amend controls dock Fill into the
        /// 379 by 145 area beneath it, and the form carries Tag "007".
        /// </summary>
        private void InitializeComponent()
        {

            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPin = new System.Windows.Forms.Label();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.orderAmmendBuyBang1 = new TALRANIA.Net.CustomizedControl.OrderAmmendBuyBang();
            this.orderAmmendSellBang1 = new TALRANIA.Net.CustomizedControl.OrderAmmendSellBang();
            this.optSavePIN = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::TALRANIA.Net.Properties.Resources.toolstripback;
            this.panel1.Controls.Add(this.optSavePIN);
            this.panel1.Controls.Add(this.lblPin);
            this.panel1.Controls.Add(this.txtPIN);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(379, 26);
            this.panel1.TabIndex = 140;
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.BackColor = System.Drawing.Color.Transparent;
            this.lblPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPin.ForeColor = System.Drawing.Color.White;
            this.lblPin.Location = new System.Drawing.Point(11, 5);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(33, 16);
            this.lblPin.TabIndex = 141;
            this.lblPin.Text = "PIN";
            // 
            // txtPIN
            // 
            this.txtPIN.Location = new System.Drawing.Point(50, 3);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.Size = new System.Drawing.Size(93, 20);
            this.txtPIN.TabIndex = 140;
            this.txtPIN.TextChanged += new System.EventHandler(this.txtPIN_TextChanged);
            // 
            // orderAmmendBuyBang1
            // 
            this.orderAmmendBuyBang1.BackColor = System.Drawing.Color.Orange;
            this.orderAmmendBuyBang1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderAmmendBuyBang1.Location = new System.Drawing.Point(0, 26);
            this.orderAmmendBuyBang1.Name = "orderAmmendBuyBang1";
            this.orderAmmendBuyBang1.Size = new System.Drawing.Size(379, 145);
            this.orderAmmendBuyBang1.TabIndex = 142;
            this.orderAmmendBuyBang1.txtPinInput = "";
            // 
            // orderAmmendSellBang1
            // 
            this.orderAmmendSellBang1.BackColor = System.Drawing.Color.Orange;
            this.orderAmmendSellBang1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderAmmendSellBang1.Location = new System.Drawing.Point(0, 26);
            this.orderAmmendSellBang1.Name = "orderAmmendSellBang1";
            this.orderAmmendSellBang1.Size = new System.Drawing.Size(379, 145);
            this.orderAmmendSellBang1.TabIndex = 141;
            this.orderAmmendSellBang1.txtPinInput = "";
            // 
            // optSavePIN
            // 
            this.optSavePIN.AutoSize = true;
            this.optSavePIN.BackColor = System.Drawing.Color.Transparent;
            this.optSavePIN.ForeColor = System.Drawing.Color.White;
            this.optSavePIN.Location = new System.Drawing.Point(153, 5);
            this.optSavePIN.Name = "optSavePIN";
            this.optSavePIN.Size = new System.Drawing.Size(72, 17);
            this.optSavePIN.TabIndex = 142;
            this.optSavePIN.Text = "Save PIN";
            this.optSavePIN.UseVisualStyleBackColor = false;
            this.optSavePIN.CheckedChanged += new System.EventHandler(this.optSavePIN_CheckedChanged);
            // 
            // Form007
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(379, 171);
            this.Controls.Add(this.orderAmmendBuyBang1);
            this.Controls.Add(this.orderAmmendSellBang1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form007";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "007";
            this.Text = "Amend Hit";
            this.Load += new System.EventHandler(this.Form007_Load);
            this.Activated += new System.EventHandler(this.Form007_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form007_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
