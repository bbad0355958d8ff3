/*
 * Shows foreign exchange quotes in a grid and refreshes them every 10 seconds. On load it applies
 * a saved grid layout if the file exists, requests data at once and then starts a timer whose
 * ticks repeat the same request. Each request posts a JSON body asking for type CUR, and the reply
 * is passed to Result. Result keeps only CUR rows, maps them to Data objects and rebinds the grid.
 * Closing the form stops the timer and detaches the tick handler.
 */
namespace TALRANIA.Net.FormChild
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class Form802 : Form
    {
        private System.Windows.Forms.Timer tmr = new Timer();
        private System.ComponentModel.IContainer components = null;

        private TALRANIA.LayoutTools.GridEXAdv TheGrid;
        public Form802()
        {
            InitializeComponent();
        }

        private void Form802_Load(object sender, System.EventArgs e)
        {
            string filename = Program.LayoutsPath + "Forex.gxl";
            if (System.IO.File.Exists(filename) == true)
            {
                // The using block closes the layout file as soon as the grid has read it.
                using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open))
                {
                    TheGrid.GridEXObject.LoadLayoutFile(fs);
                }
            }
            // The first request is made directly, so the grid fills without waiting 10 seconds for
            // the first tick.
            RequestData();
            // The interval is in milliseconds, so 10000 means one poll every 10 seconds.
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
            // Any exception while starting the request is swallowed. A failed poll leaves the grid
            // showing its previous rows, and the next tick tries again.
            try
            {
                string sJson = "{\"Type\": \"CUR\"}";
                Intraday.HttpWebRequestState<Intraday.RegionalCurrency[]> ws = new Intraday.HttpWebRequestState<Intraday.RegionalCurrency[]>();
                ws.StartRequestJson($"{Intraday.Server}RegionalCurrency", Result, "POST", sJson);   
            }
            catch { }
        }
        private void Result(Intraday.RegionalCurrency[] dt)
        {
            // A null or empty reply returns early, so the grid keeps its last data instead of
            // going blank.
            if (dt == null) { return; }
            if (dt.Length == 0) { return; }
            // The grid is unbound and then bound to a freshly built list, so each reply replaces
            // every row rather than merging with the old ones.
            TheGrid.GridEXObject.DataSource = null;
            List<Data> source = new List<Data>();
            for (int i = 0; i < dt.Length; i++)
            {
                // The upper-casing makes the type match case-insensitive, so "cur" passes too.
                // Rows of any other type are dropped.
                if (dt[i].Type.ToUpper() == "CUR")
                {
                    Data d = new Data();
                    d.Code = dt[i].Code;
                    d.Name = dt[i].Name;
                    d.LastIndex = dt[i].Close;
                    d.IndexChange = dt[i].Change;
                    // The percentage is stored as text with two decimals, for example 1.2345
                    // becomes "1.23".
                    d.PercentageChange = dt[i].PercentageChange.ToString("N2");
                    d.OpenIndex = dt[i].Open;
                    d.HighIndex = dt[i].High;
                    d.LowIndex = dt[i].Low;
                    // The previous close is Close minus Change, for a rise or a fall: Close 105
                    // with Change 5 gives 100, with Change -5 gives 110.
                    d.CloseIndex = dt[i].Close - dt[i].Change;
                    source.Add(d);
                }
            }
            TheGrid.GridEXObject.DataSource = source;
        }
        /// <summary>
        /// Row shape bound to the grid. Each public property is exposed to the grid as a column
        /// value.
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
        private void Form802_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disabling the timer stops further polls once the window is closed.
            tmr.Enabled = false;
            tmr.Tick -= tmr_Tick;
        }

        private void Form802_Activated(object sender, System.EventArgs e)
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
            this.TheGrid.Size = new System.Drawing.Size(746, 436);
            this.TheGrid.TabIndex = 13;
            // 
            // Form802
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 520);
            this.Controls.Add((System.Windows.Forms.Control)(this.TheGrid));
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "Form802";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Foreign Exchange";
            this.Load += new System.EventHandler(this.Form802_Load);
            this.Activated += new System.EventHandler(this.Form802_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form802_FormClosed);
            this.Controls.SetChildIndex((System.Windows.Forms.Control)(this.TheGrid), 0);
            ((System.ComponentModel.ISupportInitialize)(this.TheGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
