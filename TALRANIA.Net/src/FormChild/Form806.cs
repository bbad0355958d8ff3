/*
 * Shows live quotes for the stocks of one sector chosen from a drop-down. On load it applies a
 * saved quote layout if the file exists. It then fills the drop-down with each entry of
 * Program.ListSector except COMPOSITE and selects the fourth entry, which fires the selection
 * handler. That handler clears the Quote control's list, registers every Stock row whose SectorID
 * contains the chosen text, and titles the form after the sector. Closing the form calls
 * DestroyEvents on the control.
 */
namespace TALRANIA.Net.FormChild
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class Form806 : FormChild
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox cboJSXIndex;
        private TALRANIA.Net.CustomizedControl.Quote quote1;
        public Form806()
        {
            InitializeComponent();
        }

        private void frm806_Load(object sender, EventArgs e)
        {
            string filename = Program.LayoutsPath + "JSXIndexDetail.gxl";
            if (System.IO.File.Exists(filename) == true)
            {
                quote1.QuoteLayout = filename;
            }
            foreach (string Member in Program.ListSector)
            {
                if (Member != "COMPOSITE") { cboJSXIndex.Items.Add(Member); }
            }
            // At least four sectors must remain after COMPOSITE is skipped, otherwise this
            // assignment throws. Setting the index raises SelectedIndexChanged, which loads the
            // first stock list.
            cboJSXIndex.SelectedIndex = 3;
        }

        private void frm806_FormClosed(object sender, FormClosedEventArgs e)
        {
            quote1.DestroyEvents();
        }
        private void frm806_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }
        
        private void cboJSXIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            quote1.DeinterestingClearList();
            // Single quotes are doubled so that they cannot end the filter string early. LIKE with
            // % on both sides matches the sector text anywhere inside SectorID.
            foreach (TALRANIA.Net.Data.S21DSet.StockRow row in (TALRANIA.Net.Data.S21DSet.StockRow[])Program.DSetTALRANIA.Stock.Select("SectorID LIKE '%" + cboJSXIndex.Text.ToUpper().Trim().Replace("'", "''") + "%'"))
            {
                quote1.Interesting(row.StockID);
            }
            this.Text = cboJSXIndex.Text;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cboJSXIndex = new System.Windows.Forms.ComboBox();
            this.quote1 = new TALRANIA.Net.CustomizedControl.Quote();
            this.SuspendLayout();
            // 
            // cboJSXIndex
            // 
            this.cboJSXIndex.DisplayMember = "Code";
            this.cboJSXIndex.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboJSXIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboJSXIndex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboJSXIndex.FormattingEnabled = true;
            this.cboJSXIndex.Location = new System.Drawing.Point(0, 0);
            this.cboJSXIndex.Name = "cboJSXIndex";
            this.cboJSXIndex.Size = new System.Drawing.Size(802, 21);
            this.cboJSXIndex.TabIndex = 1;
            this.cboJSXIndex.SelectedIndexChanged += new System.EventHandler(this.cboJSXIndex_SelectedIndexChanged);
            // 
            // quote1
            // 
            this.quote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quote1.Location = new System.Drawing.Point(0, 21);
            this.quote1.Name = "quote1";
            this.quote1.Size = new System.Drawing.Size(802, 490);
            this.quote1.TabIndex = 2;
            // 
            // Form806
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 511);
            this.Controls.Add((System.Windows.Forms.Control)(this.quote1));
            this.Controls.Add((System.Windows.Forms.Control)(this.cboJSXIndex));
            this.Name = "Form806";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IDX Index Detail";
            this.Load += new System.EventHandler(this.frm806_Load);
            this.Activated += new System.EventHandler(this.frm806_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm806_FormClosed);
            this.ResumeLayout(false);

        }
    }
}
