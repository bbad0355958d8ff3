/*
 * Hosts an order-withdraw control and closes itself once the control raises its send-order event,
 * which Load subscribes and FormClosed unsubscribes. Load and Activated both mark this form as the
 * program's last active form.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace TALRANIA.Net.FormChild
{
    public partial class Form021 : FormChild, IFormHandleShortcut
    {
        public Form021()
        {
            InitializeComponent();
        }

        private void Form021_Load(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
            orderWithdraw1.OnSendOrder += orderWithdraw1_OnSendOrder;
        }

        private void orderWithdraw1_OnSendOrder(object sender, EventArgs e)
        {
            Close();
        }


        protected override void OnClosing(CancelEventArgs e)
        {
        }

        /// <summary>
        /// Returns true only for a sender tagged 21, after running the control's withdraw action as
        /// if its button were clicked; false reports the item was not handled here.
        /// </summary>
        public bool MenuItemClick(object sender, EventArgs e)
        {
            if (Program.GetTag(sender) == 21)
            {
                orderWithdraw1.BtnWithdrawClick(sender,e);
                return true;
            }
            return false;
        }

        private void Form021_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void Form021_FormClosed(object sender, FormClosedEventArgs e)
        {
            orderWithdraw1.OnSendOrder -= orderWithdraw1_OnSendOrder;
        }
    }
}
