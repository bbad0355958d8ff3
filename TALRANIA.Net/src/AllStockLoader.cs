/*
 * Requests the full stock list using a revision taken from a shared data set. The constructor
 * copies the revision from the first Stock row. The two request methods send that revision through
 * the communication object. The progress members only read counters that the data set holds.
 */
using System;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using System.Diagnostics;

namespace TALRANIA.Net
{
    class AllStockLoader
    {
        private RTCommunication comm;
        private S21DSet dataSet;
        /// <summary>
        /// Stays 0 when the Stock table is empty at construction, and nothing here refreshes it
        /// afterwards.
        /// </summary>
        private int revision;

        public AllStockLoader(RTCommunication allComm, S21DSet dataTerminal)
        {
            comm = allComm;
            dataSet = dataTerminal;

            if (this.dataSet.Stock.Rows.Count >0)
            {
                S21DSet.StockRow row = this.dataSet.Stock.Rows[0] as S21DSet.StockRow;
                revision = row.VersionRevision;
            }
        }

        public void StartGettingAllStocks()
        {
            Trace.WriteLine("Revision All = " + revision);
            comm.RequestAllStock(revision);
        }

        public void QueryAllStocksRemained()
        {
            Trace.WriteLine("Revision = " + revision.ToString() + " From " + this.dataSet.ProgressSendStock);
            comm.RequestAllStock(revision, dataSet.ProgressSendStock);
        }

        public bool IsHasAllStock
        {
            get
            {
                // Uses exact equality, so a progress count that passes the total also reads as
                // false.
                return (dataSet.ProgressSendStock == dataSet.TotalSendStock);
            }
        }

        public double Progress
        {
            get
            {
                double ret = 0;
                try
                {
                    // ret is a double before the division, so the division is in floating point:
                    // 250 of 1000 gives 0.25, then 25.
                    ret = dataSet.ProgressSendStock;
                    ret /= dataSet.TotalSendStock;
                    ret *= 100;
                }
                catch
                {
                }
                return ret;
            }
        }

    }
}
