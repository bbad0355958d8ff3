/*
 * A sell-order dialog that wraps an OrderSell control under a header holding a masked PIN box and
 * a Save checkbox. On load it subscribes to the shared clipboard's change event and to the
 * control's PIN-check and send events, and it removes those subscriptions when the form closes.
 * Stock and price reach the control in two ways: from clipboard entries when the order-entry state
 * is "SELLREG", or on activation from a Form600 that was the last active form. The PIN text and
 * the Save flag are copied into the control as they change, and a send click from the control
 * closes the form.
 */
using TALRANIA.Net.Data;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
	public partial class Form010 : FormChild, IFormHandleShortcut
	{

		private System.Windows.Forms.Label lblSell;

		private System.Windows.Forms.Label lblPin;

		private System.Windows.Forms.TextBox txtPIN;

		private CustomizedControl.OrderSell orderSell1;
		private System.Windows.Forms.Panel panel1;
		private CheckBox optSavePIN;

		public Form010()
		{
			this.InitializeComponent();
		}

		private void frm010_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}
			// Each subscription made here is undone in frm010_FormClosed. Otherwise the shared
			// clipboard would keep calling back into the closed form.
			Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged +=  new EventHandler<ClipboardChangeEArgs>(this.CommonClipBoard_OnClipboardChanged);
            this.orderSell1.OnPINCheck += this.orderSell1_OnPINCheck;
            this.orderSell1.OnSellSendClick += this.orderSell1_OnSellSendClick;
            // Setting Checked raises optSavePIN_CheckedChanged, so orderSell1.BolSavePIN becomes
            // true as well.
            if (Program.PINState == Program.ePINState.eStLogin)
            {
                 this.optSavePIN.Checked = true;
            }
		}

        void orderSell1_OnSellSendClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void orderSell1_OnPINCheck(object sender, EventArgs e)
        {
            this.txtPIN.Focus();
        }

		private void CommonClipBoard_OnClipboardChanged(object sender, ClipboardChangeEArgs e)
		{
			string key = "";
			double price = 0;
			// Only a change to the order-entry state entry is handled; the stock code and the bid
			// are read from their own clipboard entries.
			if (e.Code == EnumClipboardName.clipOrderEnty_state)
			{
				key = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clipOrderEntry_Code);
				if (e.Value == "SELLREG")
				{
					this.orderSell1.StockId = key;
					price = (string.IsNullOrEmpty(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clipOrderEntry_Bid))  ? 0 : Convert.ToDouble(Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clipOrderEntry_Bid) ));
					// When there is no bid, getBidOfferFromQuote is called for the key, but the
					// price passed to the control below is still "0".
					if (price == 0)
					{
						Program.getBidOfferFromQuote(key, true);
					}
					this.orderSell1.Price = price.ToString();
					this.Select();
                    this.orderSell1.cboStockIDS.Focus();
				}
			}
		}

		private void OnSendClick(object sender, EventArgs e)
		{
			this.txtPIN.Text = "";
		}

		private void frm010_FormClosed(object sender, FormClosedEventArgs e)
		{
            this.orderSell1.DestroyEvents();
			Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged -= new EventHandler<ClipboardChangeEArgs>(this.CommonClipBoard_OnClipboardChanged);
            this.orderSell1.OnPINCheck -= this.orderSell1_OnPINCheck;
            this.orderSell1.OnSellSendClick -= this.orderSell1_OnSellSendClick;
		}

		private void frm010_Activated(object sender, EventArgs e)
		{
			string price = "0";
			// LastActiveForm is read before it is overwritten with this form. Only an exact
			// Form600 match copies its stock and selected price, so activating this form after any
			// other form leaves the fields unchanged.
			Form lastActiveForm = Program.LastActiveForm;
			if (lastActiveForm != null && lastActiveForm.GetType() == typeof(Form600))
			{
				Form600 form600 =  lastActiveForm as Form600;
				price = form600.SelectedPrice;
				this.orderSell1.StockId = form600.StockId;
				this.orderSell1.Price = price;
				this.orderSell1.cboStockIDS.Focus();
				this.orderSell1.cboStockIDS.Select();
			}
			Program.LastActiveForm = this;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
		}

		public bool MenuItemClick(object sender, EventArgs e)
		{
			// Returns true only for tag 11, after submitting the sell order; false tells the
			// caller the item was not handled here.
			int tag = Program.GetTag(sender);
			if (tag != 11)
			{
				return false;
			}
			this.orderSell1.BtnAddOrderRGSellClick(sender, e);
			return true;
		}

		private void txtPIN_TextChanged(object sender, EventArgs e)
		{
			// The PIN is copied on every keystroke, so the control always holds the current text.
			this.orderSell1.txtPinInput = this.txtPIN.Text;
		}

        private void txtPIN_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Down and Up move focus with a simulated Tab or Shift+Tab. Return tabs forward
                // and then submits the order.
                case Keys.Down:
                    SendKeys.Send("{TAB}");
                    break;
                case Keys.Up:
                    SendKeys.Send("+{TAB}");
                    break;
                case Keys.Return:
                    SendKeys.Send("{TAB}");
                    this.orderSell1.BtnAddOrderRGSellClick(sender, new EventArgs());

                    break;
             }
        }

        private void optSavePIN_CheckedChanged(object sender, EventArgs e)
        {
            this.orderSell1.BolSavePIN = optSavePIN.Checked;
        }
	}
}
