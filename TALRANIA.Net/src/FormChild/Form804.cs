/*
 * Shows regional index quotes in a grid and refreshes them every 10 seconds. On load it applies a
 * saved grid layout if the file exists, requests data at once and starts a timer whose ticks
 * repeat the request. Each request posts a JSON body asking for type IND to the same endpoint as
 * the currency view, and Result receives the reply. Result keeps only IND rows, maps each to a
 * Data object and rebinds the grid with the new list. Closing the form stops the timer and removes
 * the tick handler.
 */
namespace TALRANIA.Net.FormChild
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class Form804 : Form
    {
        private System.Windows.Forms.Timer tmr = new Timer();
        private System.ComponentModel.IContainer components = null;

        private TALRANIA.LayoutTools.GridEXAdv TheGrid;
        public Form804()
        {
            InitializeComponent();
        }
        private void frm804_Activated(object sender, System.EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void Form804_Load(object sender, System.EventArgs e)
        {
            string filename = Program.LayoutsPath + "RegionalIndex.gxl";
            if (System.IO.File.Exists(filename) == true)
            {
                // The file is opened only for the duration of the layout load and closed by the
                // using block.
                using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open))
                {
                    TheGrid.GridEXObject.LoadLayoutFile(fs);
                }
            }
            // An immediate request fills the grid before the timer's first 10-second tick.
            RequestData();
            tmr.Interval = 10000;
            tmr.Tick += tmr_Tick;
            tmr.Enabled = true;
        }
        private void tmr_Tick(object sender, EventArgs e)
        {
            RequestData();
        }

        private void RequestData()
        {
            // Exceptions from building or starting the request are caught and ignored. The grid
            // keeps its old rows and the next tick retries.
            try
            {
                string sJson = "{\"Type\": \"IND\"}";
                Intraday.HttpWebRequestState<Intraday.RegionalCurrency[]> ws = new Intraday.HttpWebRequestState<Intraday.RegionalCurrency[]>();
                ws.StartRequestJson($"{Intraday.Server}RegionalCurrency", Result, "POST", sJson);
            }
            catch { }
        }
        private void Result(Intraday.RegionalCurrency[] dt)
        {
            // Null and empty replies both return before the grid is touched, so a blank reply
            // never clears the displayed indexes.
            if (dt == null) { return; }
            if (dt.Length == 0) { return; }
            // Unbinding first and then assigning a new list means every reply fully replaces the
            // rows.
            TheGrid.GridEXObject.DataSource = null;
            List<Data> source = new List<Data>();
            for (int i = 0; i < dt.Length; i++)
            {
                // The comparison upper-cases the type first, so any casing of IND is accepted.
                // Other types are skipped.
                if (dt[i].Type.ToUpper() == "IND")
                {
                    Data d = new Data();
                    d.Code = dt[i].Code;
                    d.Name = dt[i].Name;
                    d.LastIndex = dt[i].Close;
                    d.IndexChange = dt[i].Change;
                    // The percentage becomes two-decimal text, for example -0.456 shows as
                    // "-0.46".
                    d.PercentageChange = dt[i].PercentageChange.ToString("N2");
                    d.OpenIndex = dt[i].Open;
                    d.HighIndex = dt[i].High;
                    d.LowIndex = dt[i].Low;
                    // The previous close is Close minus Change, whether the index rose or fell:
                    // 7000 with a change of 50 gives 6950, with a change of -50 gives 7050.
                    d.CloseIndex = dt[i].Close - dt[i].Change;
                    source.Add(d);
                }
            }
            TheGrid.GridEXObject.DataSource = source;
        }
        /// <summary>
        /// Row shape handed to the grid as its data source, one instance per index.
        /// </summary>
        public class Data
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public double LastIndex { get; set; }
            public double IndexChange { get; set; }
            public string PercentageChange { get; set; }
            public double OpenIndex { get; set; }
            public double HighIndex { get; set; }
            public double LowIndex { get; set; }
            public double CloseIndex { get; set; }
        }
        private void Form804_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer on close prevents further requests after the window is gone.
            tmr.Enabled = false;
            tmr.Tick -= tmr_Tick;
        }

        private void Form804_Activated(object sender, System.EventArgs e)
        {
            Program.LastActiveForm = this;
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
            this.TheGrid = new TALRANIA.LayoutTools.GridEXAdv();
            ((System.ComponentModel.ISupportInitialize)(this.TheGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // TheGrid
            // 
            this.TheGrid.AppFontFamily = null;
            this.TheGrid.DataSource = null;
            this.TheGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TheGrid.Location = new System.Drawing.Point(2, 22);
            this.TheGrid.Name = "TheGrid";
            this.TheGrid.RepositoryManager = null;
            this.TheGrid.Size = new System.Drawing.Size(606, 476);
            this.TheGrid.TabIndex = 13;
            // 
            // Form804
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 520);
            this.Controls.Add((System.Windows.Forms.Control)(this.TheGrid));
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "Form804";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Regional Index";
            this.Load += new System.EventHandler(this.Form804_Load);
            this.Activated += new System.EventHandler(this.Form804_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form804_FormClosed);
            this.Controls.SetChildIndex((System.Windows.Forms.Control)(this.TheGrid), 0);
            ((System.ComponentModel.ISupportInitialize)(this.TheGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
