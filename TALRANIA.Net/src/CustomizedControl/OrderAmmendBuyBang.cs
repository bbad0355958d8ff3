/*
 * Makes the sell amend control a buy one. The constructor sets side to "B" after the base
 * constructor has run, and the event and handlers pass straight through to the sell-side members.
 */
using System;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// OrderAmmendSellBang on the buy side, under the names its hosts use.
    /// </summary>
    public class OrderAmmendBuyBang : OrderAmmendSellBang
    {
        public OrderAmmendBuyBang()
        {
            side = "B";
        }

        /// <summary>
        /// Handlers are added to OnAmendSellSendClick itself, so they fire whenever that event is
        /// raised.
        /// </summary>
        public event EventHandler<EventArgs> OnAmendBuySendClick
        {
            add { OnAmendSellSendClick += value; }
            remove { OnAmendSellSendClick -= value; }
        }

        public void OrderAmmendBuyMini_Load(object sender, EventArgs e)
        {
            OrderAmmendSellMini_Load(sender, e);
        }

        public void BtnAmmendBClick(object sender, EventArgs e)
        {
            BtnAmmendSClick(sender, e);
        }
    }
}
