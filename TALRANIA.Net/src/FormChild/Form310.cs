/*
 * Fills the stock box with the IDs of stocks whose StockType is 'RG', in ascending ID order, and
 * calls OpenPage each time the picked stock changes; UrlValue hands the box's current text to the
 * base class.
 */
using System;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Opens the company profile page of the stock picked in the box.
    /// </summary>
    public partial class Form310 : WebPageForm
    {
        public Form310() : base("stock_compro", "Company Profiles")
        {
            InitializeComponent();
            foreach (S21DSet.StockRow r in Program.DSetTALRANIA.Stock.Select("StockType='RG'", "StockId ASC"))
            {
                cboStockID.Items.Add(r.StockID);
            }
        }

        protected override string UrlValue
        {
            get { return cboStockID.Text; }
        }

        private void cboStockID_SelectedIndexChanged(object sender, EventArgs e)
        {
            OpenPage();
        }
    }
}
