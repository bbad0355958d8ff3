using System;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;

namespace TALRANIA.Net
{
    /// <summary>
    /// Requests the user's clients, their cash and their stock from the server and tells when all
    /// three have arrived; AllStockLoader is its sibling for the stock list.
    /// </summary>
    class PortfolioLoader
    {
        private RTCommunication comm;
        private S21DSet dataSet;
        private string userId;
        private bool hasClient;
        private bool hasCash;
        private bool hasStock;

        public event EventHandler OnPortfolioLoaded;

        public PortfolioLoader(string user, RTCommunication allComm, S21DSet dataTerminal)
        {
            userId = user;
            comm = allComm;
            dataSet = dataTerminal;
            dataSet.OnAllClientLastData += delegate { hasClient = true; CheckLoaded(); };
            dataSet.OnClientPositionPortfolioData += delegate { hasCash = true; CheckLoaded(); };
            dataSet.OnClientPortfolioDetailData += delegate { hasStock = true; CheckLoaded(); };
        }

        public void StartGettingPortfolio()
        {
            hasClient = hasCash = hasStock = false;
            QueryPortfolioComponents();
        }

        /// <summary>
        /// Asks again for the components that have not arrived yet.
        /// </summary>
        public void QueryPortfolioComponents()
        {
            if (!hasClient)
                comm.RequestAllClient(userId);
            if (!hasCash)
                comm.RequestClientCash(userId);
            if (!hasStock)
                comm.RequestClientStock(userId);
        }

        public bool IsHasAllData
        {
            get
            {
                return hasClient && hasCash && hasStock;
            }
        }

        private void CheckLoaded()
        {
            if (IsHasAllData && OnPortfolioLoaded != null)
            {
                OnPortfolioLoaded(this, EventArgs.Empty);
            }
        }
    }
}
