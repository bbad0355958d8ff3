/*
 * Hosts an OrderBuy control under a header holding a PIN box and a Save tick, and copies each
 * change of those two into the control. The stock and price come either from a clipboard change
 * or, on activation, from an order book form that was active just before. Handlers are hooked in
 * Load and removed on FormClosed, and the form closes once the control reports a send.
 */
using TALRANIA.Net.Data;
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Order Entry Buy: Form010's window on the buy side.
    /// </summary>
    public partial class Form009 : FormChild, IFormHandleShortcut
    {
        public Form009()
        {
            InitializeComponent();
        }

        private void frm009_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged += CommonClipBoard_OnClipboardChanged;
            orderBuy1.OnPINCheck += orderBuy1_OnPINCheck;
            orderBuy1.OnBuySendClick += orderBuy1_OnBuySendClick;
            // Ticking the box raises CheckedChanged, so BolSavePIN is set as well.
            if (Program.PINState == Program.ePINState.eStLogin)
                optSavePIN.Checked = true;
        }

        private void orderBuy1_OnBuySendClick(object sender, EventArgs e)
        {
            Close();
        }

        private void orderBuy1_OnPINCheck(object sender, EventArgs e)
        {
            txtPIN.Focus();
        }

        /// <summary>
        /// A grid's Buy item hands over the stock and the offer it was showing.
        /// </summary>
        private void CommonClipBoard_OnClipboardChanged(object sender, ClipboardChangeEArgs e)
        {
            // Only the state entry with the value "BUYREG" counts; any other clipboard change
            // leaves the order untouched.
            if (e.Code != EnumClipboardName.clipOrderEnty_state || e.Value != "BUYREG")
                return;
            orderBuy1.StockId = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clipOrderEntry_Code);
            orderBuy1.Price = Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.clipOrderEntry_Offer);
            orderBuy1.cboStockID.Focus();
        }

        private void frm009_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The clipboard outlives this form, so without removing the handler a closed form
            // would still receive its changes.
            orderBuy1.DestroyEvents();
            Program.DSetTALRANIA.CommonClipBoard.OnClipboardChanged -= CommonClipBoard_OnClipboardChanged;
            orderBuy1.OnPINCheck -= orderBuy1_OnPINCheck;
            orderBuy1.OnBuySendClick -= orderBuy1_OnBuySendClick;
        }

        /// <summary>
        /// Coming from an order book, its stock and chosen price are taken over.
        /// </summary>
        private void frm009_Activated(object sender, EventArgs e)
        {
            // LastActiveForm still names the window that was active before this one, because it is
            // only set to this form further down.
            Form600 form600 = Program.LastActiveForm as Form600;
            if (form600 != null)
            {
                orderBuy1.StockId = form600.StockId;
                orderBuy1.Price = form600.SelectedPrice;
                orderBuy1.cboStockID.Focus();
            }
            Program.LastActiveForm = this;
        }

        public bool MenuItemClick(object sender, EventArgs e)
        {
            // Answers only menu items tagged 9, matching this form's Tag "009"; returning false
            // leaves the item unhandled here.
            if (Program.GetTag(sender) != 9)
                return false;
            orderBuy1.BtnAddOrderRGBuyClick(sender, e);
            return true;
        }

        private void txtPIN_TextChanged(object sender, EventArgs e)
        {
            orderBuy1.txtPinInput = txtPIN.Text;
        }

        private void optSavePIN_CheckedChanged(object sender, EventArgs e)
        {
            orderBuy1.BolSavePIN = optSavePIN.Checked;
        }
    }
}
