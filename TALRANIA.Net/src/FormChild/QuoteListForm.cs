/*
 * Shows a live quote grid of every Stock row that the subclass's filter selects, in StockId order.
 * On load it applies StockView.gxl from the layouts folder if that file exists, then passes each
 * selected StockID to the Quote control's Interesting method. When the form closes it calls
 * DestroyEvents on the control.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// A live quote grid, as in Form000, of the stocks a filter on the Stock table picks.
    /// </summary>
    public partial class QuoteListForm : FormChild
    {
        private readonly string stockFilter;

        /// <summary>
        /// The filter is a DataTable.Select expression, so an empty string picks every stock.
        /// </summary>
        protected QuoteListForm(string title, string stockFilter)
        {
            InitializeComponent();
            this.Text = title;
            this.stockFilter = stockFilter;
        }

        private void QuoteListForm_Load(object sender, EventArgs e)
        {
            string layout = Program.LayoutsPath + "StockView.gxl";
            // If the file is missing, QuoteLayout is left as it was.
            if (File.Exists(layout))
            {
                quote1.QuoteLayout = layout;
            }
            foreach (S21DSet.StockRow r in Program.DSetTALRANIA.Stock.Select(stockFilter, "StockId ASC"))
            {
                quote1.Interesting(r.StockID);
            }
        }

        private void QuoteListForm_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void QuoteListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            quote1.DestroyEvents();
        }
    }
}
