/*
 * Shows a sell order entry control under a header bar with a masked PIN box and a Save checkbox,
 * and passes the PIN and the Save choice into that control. Stock and price reach the control from
 * three places: the shared clipboard when this form is activated, a Form600 that was the last
 * active form, and clipboard-change events tagged for selling. The form subscribes to the
 * control's events and to the program-wide clipboard on load, and removes those handlers when it
 * closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    public partial class Form023 : FormChild, IFormHandleShortcut
    {
        public Form023()
        {
            InitializeComponent();
        }

        private void Form023_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            this.orderSellArms1.OnSellSendClick += new EventHandler<EventArgs>(orderSellArms1_OnSellSendClick);
            Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged += new EventHandler<ClipboardChangeEArgs>(CommonClipBoard_OnClipboardChanged);
            orderSellArms1.OnPINCheck += orderSell1_OnPINCheck;
            // Checking the box here fires optSavePIN_CheckedChanged, so BolSavePIN on the control
            // is turned on as well.
            if (Program.PINState == Program.ePINState.eStLogin)
                optSavePIN.Checked = true;
        }

        private void orderSellArms1_OnSellSendClick(object sender, EventArgs e)
        {
            Close();
        }

        private void orderSell1_OnPINCheck(object sender, EventArgs e)
        {
            txtPIN.Focus();
        }


        private void CommonClipBoard_OnClipboardChanged(object sender, ClipboardChangeEArgs e)
        {
            string stockid = "";
            double price = 0.0;
            // Only a PanyaBuySell change whose value is "SELLREG" fills the order; any other code
            // or value is ignored.
            if (e.Code == EnumClipboardName.PanyaBuySell)
            {
                stockid = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.SelectedStock);

                if (e.Value == "SELLREG")
                {
                    orderSellArms1.StockId = stockid;
                    price = string.IsNullOrEmpty(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.SelectedPrice)) ? 0.0 : Convert.ToDouble(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.SelectedPrice));
                    // With no price on the clipboard, a bid/offer lookup for the stock is
                    // requested, and the control's price is still set to "0".
                    if (price == 0) Program.getBidOfferFromQuote(stockid, true);
                    orderSellArms1.Price = price.ToString();
                    this.Select();
                    orderSellArms1.cboStockIDS.Focus();
                }

            }
        }

        private void OnSendClick(object sender, EventArgs e)
        {
            txtPIN.Text = "";
        }

        private void Form023_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing matters most for the program-wide clipboard, which would otherwise
            // still hold and call this closed form.
            orderSellArms1.DestroyEvents();
            this.orderSellArms1.OnSellSendClick -= new EventHandler<EventArgs>(orderSellArms1_OnSellSendClick);
            Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged -= new EventHandler<ClipboardChangeEArgs>(CommonClipBoard_OnClipboardChanged);
            orderSellArms1.OnPINCheck -= orderSell1_OnPINCheck;
        }

        private void Form023_Activated(object sender, EventArgs e)
        {
            // The PIN is cleared each time the form is activated, so it has to be typed again
            // after switching windows.
            txtPIN.Text = "";
            orderSellArms1.StockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.StockId);
            string price = "0";

            Form f = Program.LastActiveForm;
            if (f != null)
            {
                // The check matches Form600 exactly, so a subclass of Form600 is not treated as an
                // order entry source.
                if (f.GetType() == typeof(Form600))
                {
                    Form600 orderEntry = f as Form600;
                    price = orderEntry.SelectedPrice;
                    orderSellArms1.StockId = orderEntry.StockId;
                    orderSellArms1.Price = price;
                    orderSellArms1.cboStockIDS.Focus();
                    orderSellArms1.cboStockIDS.Select();

                }
            }
            // This form records itself as the last active form for the other forms that read this
            // value.
            Program.LastActiveForm = this;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
        }

        public bool MenuItemClick(object sender, EventArgs e)
        {
            int tag = (Program.GetTag(sender));
            // Tag 11 submits the sell order; the return value tells the caller whether this form
            // handled the menu item.
            if (tag == 11)
            { orderSellArms1.BtnAddOrderRGSellClick(sender, e); return true; }
            return false;
        }

        private void txtPIN_TextChanged(object sender, EventArgs e)
        {
            // The control keeps a copy of the PIN that is refreshed on every edit, so it always
            // matches the box.
            orderSellArms1.txtPinInput = txtPIN.Text;
        }

        private void txtPIN_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter moves focus forward and submits the order; Down moves forward and Up moves
                // back ("+" is Shift) through the tab order.
                case Keys.Return:
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                    orderSellArms1.BtnAddOrderRGSellClick(sender, new EventArgs());
                    break;
                case Keys.Down:
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                    break;
                case Keys.Up:
                    System.Windows.Forms.SendKeys.Send("+{TAB}");
                    break;
            }
        }

        private void optSavePIN_CheckedChanged(object sender, EventArgs e)
        {
            orderSellArms1.BolSavePIN = optSavePIN.Checked;
        }
    }
}
