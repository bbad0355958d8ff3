using System;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Find dialog of the quick-order window: picks an order and hands its stock and id to Form008
    /// through the clipboard (StockText, OrderNoMask). Closing without a pick clears IsDialogOpen,
    /// so Form008 applies nothing.
    /// </summary>
    public partial class Form222 : Form
    {
        public Form222()
        {
            InitializeComponent();
        }

        private void Form222_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            using (FileStream layout = new FileStream(Program.LayoutsPath + "AllOrderBrowse.gxl", FileMode.Open))
            {
                grdxOrder.LoadLayoutFile(layout);
            }
            grdxOrder.DataSource = Program.DSetTALRANIA.Order;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GridEXRow row = grdxOrder.GetRow();
            if (row == null || row.RowType != RowType.Record)
                return;
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.StockText, row.Cells["StockID"].Value.ToString());
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.OrderNoMask, row.Cells["OrderID"].Value.ToString());
            DialogResult = DialogResult.OK;
        }

        private void Form222_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.IsDialogOpen, "FALSE");
        }
    }
}
