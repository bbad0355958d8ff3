/*
 * Buy entry window wrapped around a single order control. Load attaches the control's send and
 * PIN-check events and a handler on the shared clipboard, and FormClosed detaches the same three,
 * so the two must be changed together. Stock and price arrive either on activation, when the
 * previous window is a Form600, or from a BUYREG clipboard message. The PIN box and the save
 * checkbox are copied into the control as they change, and Enter in the PIN box submits the order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Buy entry window. It is filled from the quote screen on activation or from a clipboard
    /// BUYREG message.
    /// </summary>
    public class Form022 : FormChild, IFormHandleShortcut
    {
        public Form022()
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

        /// <summary>
        /// The designer guard returns before any handler is attached or Program state is read.
        /// </summary>
        private void Form022_Load(System.Object sender, System.EventArgs e)
        {

            //do not remove part of designmode


            if (this.DesignMode == true)
            {
                return;
            }

            // A send closes this window, and a PIN check moves focus to the PIN box.
            orderBuyArms1.OnBuySendClick += new EventHandler<EventArgs>(orderBuyArms1_OnBuySendClick);
            orderBuyArms1.OnPINCheck += new EventHandler<EventArgs>(orderBuy2_OnPINCheck);

            // The clipboard outlives this form. The handler is removed in FormClosed, or it would
            // keep the closed form alive and run on disposed controls.
            Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged += new EventHandler<TALRANIA.Net.Data.ClipboardChangeEArgs>(CommonClipBoard_OnClipboardChanged);

            // Setting Checked raises CheckedChanged, which copies the flag into the order control.
            if (Program.PINState == Program.ePINState.eStLogin)
            {
                optSavePIN.Checked = true;
            }
        }

        private void orderBuyArms1_OnBuySendClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void orderBuy2_OnPINCheck(object sender, EventArgs e)
        {
            txtPIN.Focus();
        }

        private void CommonClipBoard_OnClipboardChanged(object sender, TALRANIA.Net.Data.ClipboardChangeEArgs e)
        {
            if (e.Code == EnumClipboardName.clp_SYSTEM_MESSAGE)
            {
                // Only the BUYREG system message fills stock and price. Other clipboard changes
                // are ignored.
                if (e.Value == "BUYREG")
                {
                    // The full stock code is used here, not the plain clp_StockCode value.
                    string Sid = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clp_StockCodeFull);
                    orderBuyArms1.StockId = Sid;

                    double Price = System.Convert.ToDouble(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clp_StockPrice) == "" ? "0" : Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clp_StockPrice));

                    // Zero means no price was supplied, so bid/offer is requested from the quote.
                    // The control still shows "0".
                    if (Price == 0)
                    {
                        Program.getBidOfferFromQuote(Sid, true);
                    }

                    // The double is written back as text, e.g. 125.0 shows as "125".
                    orderBuyArms1.Price = Price.ToString();
                    this.Select();
                    orderBuyArms1.cboStockID.Focus();

                }
            }
        }

        private void OnSendClick(System.Object sender, System.EventArgs e)
        {
            txtPIN.Text = "";
        }

        private void Form022_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {

            // The control's own events are released first, then this form's handlers.
            orderBuyArms1.DestroyEvents();
            // Removal with a new delegate works because delegates compare equal by target and
            // method.
            orderBuyArms1.OnBuySendClick -= new EventHandler<EventArgs>(orderBuyArms1_OnBuySendClick);
            orderBuyArms1.OnPINCheck -= new EventHandler<EventArgs>(orderBuy2_OnPINCheck);

            Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged -= new EventHandler<TALRANIA.Net.Data.ClipboardChangeEArgs>(CommonClipBoard_OnClipboardChanged);
        }

        /// <summary>
        /// The PIN is cleared on every activation, so returning to the window needs it typed again.
        /// </summary>
        private void Form022_Activated(System.Object sender, System.EventArgs e)
        {
            //reset pin

            txtPIN.Text = "";
            string PriceFrom600 = "0";

            // The previous window must be read before LastActiveForm is overwritten at the end of
            // this method, or it would always be this form.
            Form FormObject = Program.LastActiveForm;
            //if user press double click on stock grid
            if (FormObject != null && FormObject.GetType() == typeof(Form600))
            {
                // The exact type comparison above means a subclass of Form600 is not matched.
                Form600 FormFiveNine = FormObject as Form600;
                PriceFrom600 = FormFiveNine.SelectedPrice;
                orderBuyArms1.StockId = FormFiveNine.StockId;
                orderBuyArms1.Price = PriceFrom600;

                // Focus and then Select leave the stock box active with the new values.
                orderBuyArms1.cboStockID.Focus();
                orderBuyArms1.cboStockID.Select();

            }

            Program.LastActiveForm = this;
        }
        /// <summary>
        /// The empty override does not call the base method, so Closing event subscribers are not
        /// raised.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region implementation of interface IFormHandleShortcut

        //process F keys
        public bool MenuItemClick(System.Object sender, System.EventArgs e)
        {


            // The Buy command (tag 9, as in Form009) submits the buy order.
            if (Program.GetTag(sender) == 9)
            {

                // Submits the same way as Enter in the PIN box.
                orderBuyArms1.BtnAddOrderRGBuyClick(sender, e);

                return true;

            }

            // Any other tag is reported as not handled here.
            return false;

        }
        #endregion

        private void txtPIN_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Runs on each keystroke, so the control always holds the current PIN.
            orderBuyArms1.txtPinInput = txtPIN.Text;
        }

        private void txtPIN_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {

                // Enter moves focus off the PIN box and then submits. Up and Down move focus
                // backward and forward.
                case Keys.Enter:
                    // SendKeys.Send does not wait for the Tab to be processed, so the submit call
                    // below runs before focus has moved.
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                    orderBuyArms1.BtnAddOrderRGBuyClick(sender, new EventArgs());
                    return;
                case Keys.Down:
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                    return;
                case Keys.Up:
                    System.Windows.Forms.SendKeys.Send("+{TAB}");
                    return;
            }
        }
        #region DESIGNER METHODS

        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.GridEX.GridEX grdxQuoteB;
        private Label label1;

        private Label lblPin;
        private TextBox txtPIN;
        private SplitContainer splitBarOrderBuy;
        private TALRANIA.Net.CustomizedControl.OrderBuyArms orderBuyArms1;
        private CheckBox optSavePIN;

        /// <summary>
        /// The top panel is fixed at 35 pixels and holds the label, PIN box and checkbox, and the
        /// order control fills the lower panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdxQuoteB = new Janus.Windows.GridEX.GridEX();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPin = new System.Windows.Forms.Label();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.splitBarOrderBuy = new System.Windows.Forms.SplitContainer();
            this.optSavePIN = new System.Windows.Forms.CheckBox();
            this.orderBuyArms1 = new TALRANIA.Net.CustomizedControl.OrderBuyArms();
            ((System.ComponentModel.ISupportInitialize)(this.grdxQuoteB)).BeginInit();
            this.splitBarOrderBuy.Panel1.SuspendLayout();
            this.splitBarOrderBuy.Panel2.SuspendLayout();
            this.splitBarOrderBuy.SuspendLayout();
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 29);
            this.label1.TabIndex = 1;
            this.label1.Text = "BUY";
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.BackColor = System.Drawing.Color.Transparent;
            this.lblPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPin.ForeColor = System.Drawing.Color.White;
            this.lblPin.Location = new System.Drawing.Point(478, 11);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(33, 16);
            this.lblPin.TabIndex = 139;
            this.lblPin.Text = "PIN";
            // 
            // txtPIN
            // 
            this.txtPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPIN.Location = new System.Drawing.Point(517, 8);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.Size = new System.Drawing.Size(93, 22);
            this.txtPIN.TabIndex = 138;
            this.txtPIN.TextChanged += new System.EventHandler(this.txtPIN_TextChanged);
            this.txtPIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPIN_KeyDown);
            // 
            // splitBarOrderBuy
            // 
            this.splitBarOrderBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitBarOrderBuy.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitBarOrderBuy.IsSplitterFixed = true;
            this.splitBarOrderBuy.Location = new System.Drawing.Point(0, 0);
            this.splitBarOrderBuy.Margin = new System.Windows.Forms.Padding(0);
            this.splitBarOrderBuy.Name = "splitBarOrderBuy";
            this.splitBarOrderBuy.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitBarOrderBuy.Panel1
            // 
            this.splitBarOrderBuy.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitBarOrderBuy.Panel1.BackgroundImage = global::TALRANIA.Net.Properties.Resources.headerBuy;
            this.splitBarOrderBuy.Panel1.Controls.Add(this.optSavePIN);
            this.splitBarOrderBuy.Panel1.Controls.Add(this.label1);
            this.splitBarOrderBuy.Panel1.Controls.Add(this.lblPin);
            this.splitBarOrderBuy.Panel1.Controls.Add(this.txtPIN);
            // 
            // splitBarOrderBuy.Panel2
            // 
            this.splitBarOrderBuy.Panel2.Controls.Add(this.orderBuyArms1);
            this.splitBarOrderBuy.Size = new System.Drawing.Size(621, 538);
            this.splitBarOrderBuy.SplitterDistance = 35;
            this.splitBarOrderBuy.SplitterWidth = 1;
            this.splitBarOrderBuy.TabIndex = 141;
            this.splitBarOrderBuy.TabStop = false;
            // 
            // optSavePIN
            // 
            this.optSavePIN.AutoSize = true;
            this.optSavePIN.BackColor = System.Drawing.Color.Transparent;
            this.optSavePIN.ForeColor = System.Drawing.Color.White;
            this.optSavePIN.Location = new System.Drawing.Point(429, 10);
            this.optSavePIN.Name = "optSavePIN";
            this.optSavePIN.Size = new System.Drawing.Size(51, 17);
            this.optSavePIN.TabIndex = 147;
            this.optSavePIN.Text = "Save";
            this.optSavePIN.UseVisualStyleBackColor = false;
            this.optSavePIN.CheckedChanged += new System.EventHandler(this.optSavePIN_CheckedChanged);
            // 
            // orderBuyArms1
            // 
            this.orderBuyArms1.BackColor = System.Drawing.Color.Red;
            this.orderBuyArms1.BolSavePIN = false;
            this.orderBuyArms1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderBuyArms1.Location = new System.Drawing.Point(0, 0);
            this.orderBuyArms1.Name = "orderBuyArms1";
            this.orderBuyArms1.Price = "0";
            this.orderBuyArms1.Size = new System.Drawing.Size(621, 502);
            this.orderBuyArms1.StockId = "";
            this.orderBuyArms1.TabIndex = 141;
            this.orderBuyArms1.txtPinInput = "";
            // 
            // Form022
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(621, 538);
            this.Controls.Add(this.splitBarOrderBuy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form022";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "009";
            this.Text = "Smart Order Entry Buy";
            this.Load += new System.EventHandler(this.Form022_Load);
            this.Activated += new System.EventHandler(this.Form022_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form022_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grdxQuoteB)).EndInit();
            this.splitBarOrderBuy.Panel1.ResumeLayout(false);
            this.splitBarOrderBuy.Panel1.PerformLayout();
            this.splitBarOrderBuy.Panel2.ResumeLayout(false);
            this.splitBarOrderBuy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Also runs when Load sets Checked, so a logged-in PIN state reaches the control.
        /// </summary>
        private void optSavePIN_CheckedChanged(object sender, EventArgs e)
        {
            orderBuyArms1.BolSavePIN = optSavePIN.Checked;
        }
        #endregion

    }
}
