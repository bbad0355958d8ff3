/*
 * A fixed sell-order dialog wraps an OrderSellPortfolio control beneath a header strip that holds
 * a masked PIN box and a Save check box. PIN text and the save flag are pushed into the control as
 * they change. The control's events either close the dialog after a send or move focus back to the
 * PIN box. Stock and price are pre-filled from the shared clipboard on a SELLREG action, and on
 * activation from the portfolio clipboard entry or from a Form600 that was last active.
 * Subscriptions made in Load are removed in FormClosed, so the two must stay paired.
 */
using System;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    public class Form025 : FormChild, IFormHandleShortcut
    {
        /// <summary>
        /// InitializeComponent never creates this container, so Dispose frees it only if other code
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        public Form025()
        {
            InitializeComponent();
        }

        private System.Windows.Forms.Label lblSell;
        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox optSavePIN;
        private TALRANIA.Net.CustomizedControl.OrderSellPortfolio orderSellPortfolio;


        private void InitializeComponent()
        {
            this.lblSell = new System.Windows.Forms.Label();
            this.lblPin = new System.Windows.Forms.Label();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optSavePIN = new System.Windows.Forms.CheckBox();
            this.orderSellPortfolio = new TALRANIA.Net.CustomizedControl.OrderSellPortfolio();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSell
            // 
            this.lblSell.AutoSize = true;
            this.lblSell.BackColor = System.Drawing.Color.Transparent;
            this.lblSell.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSell.ForeColor = System.Drawing.Color.White;
            this.lblSell.Location = new System.Drawing.Point(3, 4);
            this.lblSell.Name = "lblSell";
            this.lblSell.Size = new System.Drawing.Size(75, 29);
            this.lblSell.TabIndex = 2;
            this.lblSell.Text = "SELL";
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.BackColor = System.Drawing.Color.Transparent;
            this.lblPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPin.ForeColor = System.Drawing.Color.White;
            this.lblPin.Location = new System.Drawing.Point(483, 11);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(33, 16);
            this.lblPin.TabIndex = 141;
            this.lblPin.Text = "PIN";
            // 
            // txtPIN
            // 
            this.txtPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPIN.Location = new System.Drawing.Point(522, 8);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.Size = new System.Drawing.Size(93, 22);
            this.txtPIN.TabIndex = 140;
            this.txtPIN.TextChanged += new System.EventHandler(this.txtPIN_TextChanged);
            this.txtPIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPIN_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::TALRANIA.Net.Properties.Resources.headerSell;
            this.panel1.Controls.Add(this.optSavePIN);
            this.panel1.Controls.Add(this.lblSell);
            this.panel1.Controls.Add(this.txtPIN);
            this.panel1.Controls.Add(this.lblPin);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(618, 37);
            this.panel1.TabIndex = 144;
            // 
            // optSavePIN
            // 
            this.optSavePIN.AutoSize = true;
            this.optSavePIN.BackColor = System.Drawing.Color.Transparent;
            this.optSavePIN.ForeColor = System.Drawing.Color.White;
            this.optSavePIN.Location = new System.Drawing.Point(432, 10);
            this.optSavePIN.Name = "optSavePIN";
            this.optSavePIN.Size = new System.Drawing.Size(51, 17);
            this.optSavePIN.TabIndex = 147;
            this.optSavePIN.Text = "Save";
            this.optSavePIN.UseVisualStyleBackColor = false;
            this.optSavePIN.CheckedChanged += new System.EventHandler(this.optSavePIN_CheckedChanged);
            // 
            // orderSellPortfolio
            // 
            this.orderSellPortfolio.BackColor = System.Drawing.Color.ForestGreen;
            this.orderSellPortfolio.BolSavePIN = false;
            this.orderSellPortfolio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderSellPortfolio.Location = new System.Drawing.Point(0, 37);
            this.orderSellPortfolio.Name = "orderSellPortfolio";
            this.orderSellPortfolio.Price = "0";
            this.orderSellPortfolio.Size = new System.Drawing.Size(618, 493);
            this.orderSellPortfolio.StockId = "";
            this.orderSellPortfolio.TabIndex = 145;
            this.orderSellPortfolio.txtPinInput = "";
            // 
            // Form025
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(618, 530);
            this.Controls.Add(this.orderSellPortfolio);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form025";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "010";
            this.Text = "Smart Order Entry Sell";
            this.Load += new System.EventHandler(this.Form023_Load);
            this.Activated += new System.EventHandler(this.Form023_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form023_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }




        #endregion

        #region Event Handler

        private void Form023_Load(object sender, EventArgs e)
        {
            // Skips the subscriptions in the designer, where the Program state they rely on is not
            // set up.
            if (this.DesignMode)
            {
                return;
            }

            //!!!!Click event
            orderSellPortfolio.OnSellSendClick += orderSellPortfolio_OnSellSendClick;

            //Clipboard Subscribe Here
            Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged += CommonClipBoard_OnClipboardChanged;

            orderSellPortfolio.OnPINCheck += orderSell1_OnPINCheck;
            // Ticking Save raises optSavePIN_CheckedChanged, which sets BolSavePIN on the control.
            if (Program.PINState == Program.ePINState.eStLogin)
            {
                optSavePIN.Checked = true;
            }

        }

        private void orderSellPortfolio_OnSellSendClick(object sender, EventArgs e)
        {
            Close();
        }

        private void orderSell1_OnPINCheck(object sender, EventArgs e)
        {
            txtPIN.Focus();
        }

        private void CommonClipBoard_OnClipboardChanged(object sender, ClipboardChangeEArgs e)
        {
            string strStockId = "";
            double dblPrice = 0;

            // Only Action entries whose value is SELLREG are handled; other codes and values are
            // ignored.
            if (e.Code == EnumClipboardName.Action)
            {
                strStockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockId);

                //Fill data
                if (e.Value == "SELLREG")
                {
                    orderSellPortfolio.StockId = strStockId;
                    dblPrice = string.IsNullOrEmpty(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.Bid)) ? 0 : Convert.ToDouble(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.Bid));

                    // With no bid, a quote lookup is requested, but the price written below is
                    // still "0".
                    if (dblPrice == 0)
                    {
                        Program.getBidOfferFromQuote(strStockId, true);
                    }
                    orderSellPortfolio.Price = dblPrice.ToString();
                    // Activates this form first so the focus call on the stock combo takes effect.
                    Select();
                    orderSellPortfolio.cboStockIDS.Focus();
                }
            }
        }

        private void OnSendClick(object sender, EventArgs e)
        {
            txtPIN.Text = "";
        }

        /// <summary>
        /// Detaches every handler Load attached, so the shared clipboard and the control stop
        /// calling into a closed form.
        /// </summary>
        private void Form023_FormClosed(object sender, FormClosedEventArgs e)
        {
            orderSellPortfolio.DestroyEvents();
            orderSellPortfolio.OnSellSendClick -= orderSellPortfolio_OnSellSendClick;

            //Clipboard Unsubscribe Here
            Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged -= CommonClipBoard_OnClipboardChanged;

            this.orderSellPortfolio.OnPINCheck -= this.orderSell1_OnPINCheck;

        }

        private void Form023_Activated(object sender, EventArgs e)
        {
            txtPIN.Text = "";

            // The portfolio clipboard entry sets the stock first; a Form600 that was last active
            // then overrides both stock and price.
            orderSellPortfolio.StockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockIdFromPortfolio);

            //Stockinfo
            string strPrice = "0";
            Form frmLast = Program.LastActiveForm;

            // The exact type match means subclasses of Form600 are not used as a source.
            if (frmLast != null && frmLast.GetType() == typeof(Form600))
            {
                Form600 f6000 = (Form600)frmLast;
                strPrice = f6000.SelectedPrice;
                orderSellPortfolio.StockId = f6000.StockId;
                orderSellPortfolio.Price = strPrice;
                orderSellPortfolio.cboStockIDS.Focus();
                orderSellPortfolio.cboStockIDS.Select();
            }

            // Set only after the check above, so the previous form is read before it is
            // overwritten.
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// Because base.OnClosing is not called, Closing event handlers are not raised from this
        /// form.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
        }

        #region IFormHandleShortcut Members

        /// <summary>
        /// Returns true only when the sender's tag is 11, after running the control's add-sell
        /// action; false leaves the item to other handling.
        /// </summary>
        public bool MenuItemClick(Object sender, EventArgs e)
        {
            if (Program.GetTag(sender) == 11)
            {
                orderSellPortfolio.BtnAddOrderRGSellClick(sender, e);
                return true;
            }
            return false;
        }

        #endregion

        private void txtPIN_TextChanged(object sender, EventArgs e)
        {
            // Copying on every keystroke keeps the control's PIN equal to the box at all times.
            orderSellPortfolio.txtPinInput = txtPIN.Text;
        }


        private void txtPIN_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter queues a Tab to move focus on and then submits the order at once; Down and
                // Up step focus forward and back (Shift+Tab).
                case Keys.Enter:
                    SendKeys.Send("{TAB}");
                    this.orderSellPortfolio.BtnAddOrderRGSellClick(sender, new EventArgs());
                    break;

                case Keys.Down:
                    SendKeys.Send("{TAB}");
                    break;

                case Keys.Up:
                    SendKeys.Send("+{TAB}");
                    break;
            }
        }

        private void optSavePIN_CheckedChanged(object sender, EventArgs e)
        {
            orderSellPortfolio.BolSavePIN = optSavePIN.Checked;
        }

        #endregion                                     


    }
}
