/*
 * Turns the sell amend control into a buy one. It sets side to "B" and exposes the base's client
 * box, price box, send event and click handler under buy names, so hosts use the sell logic
 * unchanged.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// OrderAmmendSellMini on the buy side, under the names its hosts use.
    /// </summary>
    public class OrderAmmendBuyMini : OrderAmmendSellMini
    {
        public OrderAmmendBuyMini()
        {
            side = "B";
        }

        /// <summary>
        /// Subscribing here subscribes to OnAmendSellSendClick.
        /// </summary>
        public event EventHandler<EventArgs> OnAmendBuySendClick
        {
            add { OnAmendSellSendClick += value; }
            remove { OnAmendSellSendClick -= value; }
        }

        /// <summary>
        /// Setting swaps the control the base field refers to; it does not copy text.
        /// </summary>
        public ComboBox cboClientIDNewAB
        {
            get { return cboclientIDNewAS; }
            set { cboclientIDNewAS = value; }
        }

        /// <summary>
        /// Read-only; the price box cannot be replaced through this name.
        /// </summary>
        public NumericEditBox txtPriceNewAB
        {
            get { return txtPriceNewAS; }
        }

        public void BtnAmmendBClick(object sender, EventArgs e)
        {
            BtnAmmendSClick(sender, e);
        }
    }
}
