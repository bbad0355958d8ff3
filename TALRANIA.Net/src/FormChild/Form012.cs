/*
 * Serves both amend windows. The protected constructor takes the amend control, the menu number
 * and the title, and the public one fixes the sell control and 12. On Load the form hands the
 * chosen order to the control. It copies the PIN box and the Save tick into the control, and
 * closes when the control reports an amend sent.
 */
using System;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Amend Sell: amends the order chosen in the order list (Program.OrderId). Form011 is the same
    /// window on the buy side.
    /// </summary>
    public partial class Form012 : FormChild, IFormHandleShortcut
    {
        private readonly int menuTag;

        public Form012()
            : this(new OrderAmmendSell(), 12, "Order Amend Sell")
        {
        }

        protected Form012(OrderAmmendSellMini ammend, int number, string title)
        {
            // This must come before InitializeComponent, which only sets properties on
            // orderAmmend1 and would fail on a null field.
            orderAmmend1 = ammend;
            orderAmmend1.cboclientIDNewAS = new ComboBox();
            InitializeComponent();
            menuTag = number;
            // Built from the number: for example, 11 gives Name "Form011" and Tag "011". The
            // designer sets neither value.
            Name = "Form" + number.ToString("000");
            Tag = number.ToString("000");
            Text = title;
        }

        private void Form012_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // With no order chosen, an empty string is passed instead of null.
            orderAmmend1.SetFilterCondition(Program.OrderId ?? "");
            orderAmmend1.OnAmendSellSendClick += orderAmmend1_OnAmendSellSendClick;
            if (Program.PINState == Program.ePINState.eStLogin)
                optSavePIN.Checked = true;
        }

        private void orderAmmend1_OnAmendSellSendClick(object sender, EventArgs e)
        {
            Close();
        }

        private void Form012_FormClosed(object sender, FormClosedEventArgs e)
        {
            orderAmmend1.CloseEventHandlerForm();
            orderAmmend1.OnAmendSellSendClick -= orderAmmend1_OnAmendSellSendClick;
        }

        private void Form012_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        public bool MenuItemClick(object sender, EventArgs e)
        {
            // Compares against the number given at construction, so Form011 answers 11 and this
            // form answers 12.
            if (Program.GetTag(sender) != menuTag)
                return false;
            orderAmmend1.BtnAmmendSClick(sender, e);
            return true;
        }

        private void txtPIN_TextChanged(object sender, EventArgs e)
        {
            orderAmmend1.txtPinInput = txtPIN.Text;
        }

        private void optSavePIN_CheckedChanged(object sender, EventArgs e)
        {
            orderAmmend1.BolSavePIN = optSavePIN.Checked;
        }
    }
}
