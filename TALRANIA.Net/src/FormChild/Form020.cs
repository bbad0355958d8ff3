/*
 * Hosts an OrderSend control and closes once it raises OnSendOrder. A menu shortcut tagged 20
 * presses the control's send button, and the handler is removed when the form closes.
 */
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Order Send: sends the held orders ticked in OrderSend's list, as Form021 withdraws.
    /// </summary>
    public partial class Form020 : FormChild, IFormHandleShortcut
    {
        public Form020()
        {
            InitializeComponent();
        }

        private void Form020_Load(object sender, EventArgs e)
        {
            // Set in Load as well as in Activated, so the form is marked as last active from its
            // first showing.
            Program.LastActiveForm = this;
            orderSend1.OnSendOrder += orderSend1_OnSendOrder;
        }

        private void orderSend1_OnSendOrder(object sender, EventArgs e)
        {
            Close();
        }

        public bool MenuItemClick(object sender, EventArgs e)
        {
            if (Program.GetTag(sender) != 20)
                return false;
            orderSend1.BtnSendClick(sender, e);
            return true;
        }

        private void Form020_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void Form020_FormClosed(object sender, FormClosedEventArgs e)
        {
            orderSend1.OnSendOrder -= orderSend1_OnSendOrder;
        }
    }
}
