/*
 * Makes the smart order control a buy. Side "B" fills the side field of the CreateBot request, the
 * bot name goes out as "SmartBuy" and the button reads BUY.
 */
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// OrderSellArms on the buy side, under the names Form022 uses.
    /// </summary>
    public class OrderBuyArms : OrderSellArms
    {
        /// <summary>
        /// Runs after the base constructor, whose InitializeComponent set the "SELL" text, so these
        /// values replace the sell defaults.
        /// </summary>
        public OrderBuyArms()
        {
            side = "B";
            botName = "SmartBuy";
            btnSend.Text = "BUY";
        }

        public event EventHandler<EventArgs> OnBuySendClick
        {
            add { OnSellSendClick += value; }
            remove { OnSellSendClick -= value; }
        }

        public ComboBox cboStockID
        {
            get { return cboStockIDS; }
        }

        public void BtnAddOrderRGBuyClick(object sender, EventArgs e)
        {
            BtnAddOrderRGSellClick(sender, e);
        }
    }
}
