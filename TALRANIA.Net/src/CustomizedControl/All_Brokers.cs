/*
 * Keeps a sortable grid with one row per broker code, filled with the volume, value and frequency
 * of the quote under that code. Load restores a saved grid layout, subscribes to broker-table and
 * quote changes, then seeds rows from the broker table. Each new row registers quote interest for
 * its code, and later quote events refresh only rows already in the grid. DestroyEvents undoes the
 * subscriptions and interests, but only if Load got past design mode, and then empties the table.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Every broker of S21DSet.Broker with the volume, value and frequency that its quote carries
    /// (a broker's figures come as a quote under its code), in the order Sort asks for.
    /// </summary>
    public partial class All_Brokers : UserControl
    {
        /// <summary>
        /// The Code primary key lets Rows.Find locate a broker and keeps codes unique.
        /// </summary>
        private DataTable brokers = new DataTable("Broker");
        /// <summary>
        /// Set only by a real Load, so DestroyEvents skips a control that never subscribed, such as
        /// one in the designer.
        /// </summary>
        private bool loaded;

        public All_Brokers()
        {
            InitializeComponent();
            brokers.Columns.Add("Code", typeof(string));
            brokers.Columns.Add("Name", typeof(string));
            brokers.Columns.Add("Volume", typeof(double));
            brokers.Columns.Add("Value", typeof(double));
            brokers.Columns.Add("Freq", typeof(double));
            brokers.PrimaryKey = new DataColumn[] { brokers.Columns["Code"] };
        }

        /// <summary>
        /// Orders the list by a column: "Code" from A, "Volume", "Value" or "Freq" largest first.
        /// </summary>
        public void Sort(string column)
        {
            // Example: "Volume" gives "Volume DESC", and "Code" gives "Code ASC".
            brokers.DefaultView.Sort = column + (column == "Code" ? " ASC" : " DESC");
            gridEXAdv1.GridEXObject.DataSource = brokers.DefaultView;
        }

        private void All_Brokers_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            string layout = Program.LayoutsPath + Properties.Settings.Default.AllBroker_FileSetting;
            if (File.Exists(layout))
            {
                using (FileStream s = new FileStream(layout, FileMode.Open))
                {
                    gridEXAdv1.GridEXObject.LoadLayoutFile(s);
                }
            }
            gridEXAdv1.GridEXObject.DataSource = brokers.DefaultView;

            loaded = true;
            Program.DSetTALRANIA.OnQuoteDataChanged += DSetTALRANIA_OnQuoteDataChanged;
            Program.DSetTALRANIA.Broker.RowChanged += Broker_RowChanged;
            // RowChanged is already attached at this point, so a broker added while this loop runs
            // is still caught. Reaching a code twice does no harm, because AddBroker finds the
            // existing row.
            foreach (S21DSet.BrokerRow broker in Program.DSetTALRANIA.Broker)
            {
                AddBroker(broker);
            }
            // The broker list is asked for at log-on and again here when none has come; its rows
            // come in through Broker_RowChanged.
            if (brokers.Rows.Count == 0)
            {
                Program.RTradeComm.RequestAllBroker(0);
            }
        }

        private void Broker_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Deleted broker rows are ignored, so their grid rows and quote interests stay.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                AddBroker((S21DSet.BrokerRow)e.Row);
            }
        }

        private void AddBroker(S21DSet.BrokerRow broker)
        {
            if (broker.BrokerID == "")
            {
                return;
            }
            DataRow row = brokers.Rows.Find(broker.BrokerID);
            if (row == null)
            {
                // A code registers interest only once, when its row is created, so DestroyEvents
                // releases exactly one interest per row.
                row = brokers.Rows.Add(broker.BrokerID, broker.BrokerName, 0, 0, 0);
                Program.IqpInfoComm.InterestingOnQuote(broker.BrokerID);
            }
            row["Name"] = broker.BrokerName;
            ShowQuote(row);
        }

        private void ShowQuote(DataRow row)
        {
            S21DSet.QuoteRow quote = Program.DSetTALRANIA.Quote.FindByCode((string)row["Code"]);
            // With no quote yet, the row keeps its zeros until a quote event fills it.
            if (quote != null)
            {
                row["Volume"] = quote.TradableVolume;
                row["Value"] = quote.TradableValue;
                row["Freq"] = quote.TotalFrequency;
            }
        }

        private void DSetTALRANIA_OnQuoteDataChanged(object sender, QuoteDataEventArgs e)
        {
            foreach (string code in e.CodeList)
            {
                // Codes with no broker row, such as ordinary stock quotes, are skipped.
                DataRow row = brokers.Rows.Find(code);
                if (row != null)
                {
                    ShowQuote(row);
                }
            }
        }

        /// <summary>
        /// Runs when the hosting window closes and disposes this control.
        /// </summary>
        private void DestroyEvents()
        {
            if (!loaded)
            {
                return;
            }
            Program.DSetTALRANIA.OnQuoteDataChanged -= DSetTALRANIA_OnQuoteDataChanged;
            Program.DSetTALRANIA.Broker.RowChanged -= Broker_RowChanged;
            foreach (DataRow row in brokers.Rows)
            {
                Program.IqpInfoComm.DeinterestingOnQuote((string)row["Code"]);
            }
            // A second call finds no rows, so it releases no further interests.
            brokers.Clear();
        }
    }
}
