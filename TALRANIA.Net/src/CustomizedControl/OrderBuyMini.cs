/*
 * Buy side of the order entry control. It sets side to "B" and relabels the send button, then
 * exposes the base's stock and client combo boxes, send event and handlers under buy names.
 */
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// OrderSellMini on the buy side, under the names its hosts use.
    /// </summary>
    public class OrderBuyMini : OrderSellMini
    {
        /// <summary>
        /// Runs after the base constructor has built the controls with the "SELL" text, so this
        /// label stays.
        /// </summary>
        public OrderBuyMini()
        {
            side = "B";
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

        /// <summary>
        /// The setters change which combo box the base field refers to; they do not copy its text.
        /// </summary>
        public ComboBox cboclientID
        {
            get { return cboclientIDS; }
            set { cboclientIDS = value; }
        }

        public ComboBox cboclientName
        {
            get { return cboclientNameS; }
            set { cboclientNameS = value; }
        }

        public void BtnAddOrderRGBuyClick(object sender, EventArgs e)
        {
            BtnAddOrderRGSellClick(sender, e);
        }

        /// <summary>
        /// OrderBuy.DestroyEvents reaches the sell-side close cleanup through this call.
        /// </summary>
        public void ClosedOrderBuyEventHandler()
        {
            ClosedOrderSellEventHandler();
        }
    }
}
