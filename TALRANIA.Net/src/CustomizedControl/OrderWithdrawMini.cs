using System;
using System.Windows.Forms;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Withdraws the one order chosen in the quick-order window, as OrderWithdraw does for a list.
    /// </summary>
    public partial class OrderWithdrawMini : OrderPinControl
    {
        private RemoteTradingFraming _RTframing = new RemoteTradingFraming();

        /// <summary>
        /// Raised after the withdraw frame has been sent.
        /// </summary>
        public event EventHandler<EventArgs> OnWithdrawSendClick;

        public OrderWithdrawMini()
        {
            InitializeComponent();
        }

        private void OrderWithdrawMini_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            AttachPinEvents();
        }

        public void CloseEventHandler()
        {
            DetachPinEvents();
        }

        protected override void Resend()
        {
            btnWithdraw_Click(this, new EventArgs());
        }

        protected override void Say(string message)
        {
            lblOrder.Text = message;
        }

        /// <summary>
        /// Shows the order with this id, or says that it is unknown.
        /// </summary>
        public void SetSelectedWithdraw(string orderId)
        {
            txtOrderID.Text = orderId;
            S21DSet.OrderRow order = S21DSet.Helper.Order.GetSingleByOrderID(orderId);
            lblOrder.Text = order == null ? "Order not found" : string.Format("{0} {1} {2} @ {3} x {4} lot, status {5}", order.ClientID, order.BuySell, order.StockID, order.OrderPrice, order.OrderLot, order.OrderStatus);
        }

        public void clearTextData()
        {
            txtOrderID.Text = "";
            lblOrder.Text = "";
        }

        /// <summary>
        /// Sends the withdraw for the shown order when its status is O, P, E, B or S, and marks the
        /// local row "w" so it is not sent twice.
        /// </summary>
        public void btnWithdraw_Click(object sender, EventArgs e)
        {
            if (!CanSend())
                return;
            S21DSet.OrderRow order = S21DSet.Helper.Order.GetSingleByOrderID(txtOrderID.Text.Trim());
            if (order == null || order.OrderStatus.Length != 1 || "OPEBS".IndexOf(order.OrderStatus.ToUpper()) < 0)
            {
                Say("This order cannot be withdrawn");
                return;
            }
            RTOrderWithdrawData data = new RTOrderWithdrawData
            {
                OrderId = order.OrderID,
                Status = order.OrderStatus,
                UserId = Program.DSetTALRANIA.LoginData.UserId,
                TerminalId = Program.DSetTALRANIA.LoginData.TerminalId
            };
            order.OrderStatus = "w";
            Program.DSetTALRANIA.Order.AcceptChanges();
            Program.RTradeComm.ClientSocket.SendDataRT(_RTframing.CreateFrame(data, 0));
            if (OnWithdrawSendClick != null)
                OnWithdrawSendClick(this, e);
        }

        private void txtOrderID_Leave(object sender, EventArgs e)
        {
            SetSelectedWithdraw(txtOrderID.Text.Trim());
        }
    }
}
