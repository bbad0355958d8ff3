/*
 * Wraps a scrolling value ticker in a user control, starts it once the control loads, and passes
 * each name, value and change set on to it.
 */
using TALRANIA.StringTicker;
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
    public partial class CompositeTicker : UserControl
    {
        public CompositeTicker()
        {
            InitializeComponent();
        }

        private void CompositeTicker_Load(object sender, EventArgs e)
        {
            valueTicker1.Running = true;
        }

        public void setTickerValue(string name, string value, string change)
        {
            valueTicker1.AddMember(name, value, change);
        }
    }


}
