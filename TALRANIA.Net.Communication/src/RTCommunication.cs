/*
 * Sends remote-trading requests over a secure client socket and turns the bytes it receives back
 * into frames that are pushed onto a queue. Initialize has to run first: it builds the framing
 * object, hooks its new-frame event, prepares its state machine and then subscribes to the
 * socket's RT receive event. Each Request method fills one request object, lets the framing object
 * build a frame from it and sends that frame with SendDataRT. Incoming data is fed one element at
 * a time into the framing state machine, and each completed frame is copied into a new RTData and
 * pushed onto the queue set through DataQueue, so that queue must be assigned before data arrives.
 */
using TALRANIA.Net.Common;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using System;
using System.Globalization;
namespace TALRANIA.Net.Communication
{
    public class RTCommunication : IS21NetCommunication
    {
        #region Vaiable Declarations

        /// <summary>
        /// Supplied by the caller in Initialize and never created here; every Request method sends
        /// through it, so none of them can be used before Initialize.
        /// </summary>
        private SecureClientSocket _socket;
        /// <summary>
        /// Created in Initialize and set to null by Dispose; it both builds outgoing frames and
        /// parses the incoming stream.
        /// </summary>
        private RemoteTradingFraming _rt_framing;
        /// <summary>
        /// Assigned only through the DataQueue setter; the new-frame handler pushes every completed
        /// frame onto it.
        /// </summary>
        private IS21NetQueueData _rt_dataqueue;

        #endregion

        #region Public Methods

        /// <summary>
        /// The frame handler is attached and the state machine initialised and reset before the
        /// socket subscription, so no received data reaches a framing object that is not ready.
        /// Each call creates a fresh framing object and adds one more handler to the socket's
        /// event.
        /// </summary>
        public void Initialize(SecureClientSocket clientSocket)
        {
            _rt_framing = new RemoteTradingFraming();
            _rt_framing.OnNewFrame += _rt_framing_OnNewFrame;
            _rt_framing.InitStateMachine();
            _rt_framing.ResetStateMachine();
            _socket = clientSocket;
            _socket.OnReceiveDataRT += _socket_OnRxDataRT;
        }

        #endregion

        #region Dispose and Destructor

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
                // Only the framing reference is cleared; the socket and queue references are left
                // as they are.
                _rt_framing = null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Can be replaced at any time; each frame goes to whichever queue is set when that frame
        /// completes.
        /// </summary>
        public IS21NetQueueData DataQueue
        {
            get { return _rt_dataqueue; }
            set { _rt_dataqueue = value; }
        }

        /// <summary>
        /// Returns the socket passed to Initialize, or null before Initialize has run.
        /// </summary>
        public SecureClientSocket ClientSocket
        {
            get { return _socket; }
        }

        public RemoteTradingFraming RTFraming
        {
            get { return _rt_framing; }
        }

        #endregion

        #region Xmit function

        public void RequestCheckConnectStatus(string userId, string terminalId)
        {
            RTCheckConnectDataRequest rtCheckConnectDataRequest = new RTCheckConnectDataRequest();
            rtCheckConnectDataRequest.UserId = userId;
            rtCheckConnectDataRequest.TerminalId = terminalId;

            _socket.SendDataRT(_rt_framing.CreateFrame(rtCheckConnectDataRequest));
        }

        public void RequestAllStock(int versionRevision)
        {
            RTAllStockDataRequest rtAllStockDataRequest = new RTAllStockDataRequest();
            // The invariant culture keeps the number free of culture-specific formatting, so 12 is
            // sent as "12".
            rtAllStockDataRequest.VersionRevision = versionRevision.ToString(CultureInfo.InvariantCulture);

            _socket.SendDataRT(_rt_framing.CreateFrame(rtAllStockDataRequest));
        }

        public void RequestAllStock(int versionRevision, int startFromIndex)
        {
            RTAllStockDataRequest rtAllStockDataRequest = new RTAllStockDataRequest();
            // Both numbers share the VersionRevision field, separated by a semicolon: version 3
            // starting from index 200 is sent as "3;200".
            rtAllStockDataRequest.VersionRevision = Convert.ToString(versionRevision, CultureInfo.InvariantCulture) + ";" + Convert.ToString(startFromIndex, CultureInfo.InvariantCulture);

            _socket.SendDataRT(_rt_framing.CreateFrame(rtAllStockDataRequest));
        }

        public void RequestAllBoard()
        {  
            RTAllBoardDataRequest rtAllBoardDataRequest = new RTAllBoardDataRequest();
            rtAllBoardDataRequest.BoardType = "";

            _socket.SendDataRT(_rt_framing.CreateFrame(rtAllBoardDataRequest));
        }

        public void RequestAllBroker(int versionRevision)
        {
            RTAllBrokerDataRequest rtAllBrokerDataRequest = new RTAllBrokerDataRequest();
            rtAllBrokerDataRequest.VersionRevision = versionRevision.ToString(CultureInfo.InvariantCulture);

            _socket.SendDataRT(_rt_framing.CreateFrame(rtAllBrokerDataRequest));
        }

        public void RequestAllClient(string userId)
        {
            RTAllClientDataRequest rtAllClientDataRequest = new RTAllClientDataRequest();
            rtAllClientDataRequest.UserId = userId;


            _socket.SendDataRT(_rt_framing.CreateFrame(rtAllClientDataRequest));
        }

        public void RequestPasswordPolicy(string userId)
        {
            RTPasswordPolicyDataRequest rtPasswordPolicyDataRequest = new RTPasswordPolicyDataRequest();
            rtPasswordPolicyDataRequest.UserId = userId;

            _socket.SendDataRT(_rt_framing.CreateFrame(rtPasswordPolicyDataRequest));
        }

        public void RequestClientArAP(string userId)
        {
            RTClientARAPDataRequest rtClientARAPDataRequest = new RTClientARAPDataRequest();
            rtClientARAPDataRequest.UserId = userId;

            _socket.SendDataRT(_rt_framing.CreateFrame(rtClientARAPDataRequest));
        }

        public void RequestClientPortfolioDetail(DateTime date, string clientId)
        {
            RTClientPortfolioDetailDataRequest rtClientPortfolioDetailDataRequest = new RTClientPortfolioDetailDataRequest();
            // The custom format gives a zero-padded month, day and two-digit year; no culture is
            // passed here, unlike the numeric requests, so the "/" separator comes from the
            // current culture.
            rtClientPortfolioDetailDataRequest.Date = date.ToString("MM/dd/yy");
            rtClientPortfolioDetailDataRequest.ClientId = clientId;

            _socket.SendDataRT(_rt_framing.CreateFrame(rtClientPortfolioDetailDataRequest));
        }

        /// <summary>
        /// Every value is copied as a string exactly as given, with no formatting or validation.
        /// </summary>
        public void RequestClientPositionPortfolio(string date, string userId, string asSales, string asDealer, string asController, string margin, string nonMargin, string clientId, string officeId)
        {
            RTClientPositionPortfolioDataRequest rtClientPositionPortfolioDataRequest = new RTClientPositionPortfolioDataRequest();
            rtClientPositionPortfolioDataRequest.Date = date;
            rtClientPositionPortfolioDataRequest.UserId = userId;
            rtClientPositionPortfolioDataRequest.AsSales = asSales;
            rtClientPositionPortfolioDataRequest.AsDealer = asDealer;
            rtClientPositionPortfolioDataRequest.AsController = asController;
            rtClientPositionPortfolioDataRequest.Margin = margin;
            rtClientPositionPortfolioDataRequest.NonMargin = nonMargin;
            rtClientPositionPortfolioDataRequest.ClientId = clientId;
            rtClientPositionPortfolioDataRequest.OfficeId = officeId;

            _socket.SendDataRT(_rt_framing.CreateFrame(rtClientPositionPortfolioDataRequest));
        }

        public void RequestClientCash(string userId)
        {
            RTClientCashDataRequest rtClientCashDataRequest = new RTClientCashDataRequest();
            rtClientCashDataRequest.UserId = userId;

            _socket.SendDataRT(_rt_framing.CreateFrame(rtClientCashDataRequest));
        }

        public void RequestClientStock(string userId)
        {
            RTClientStockDataRequest rtClientStockDataRequest = new RTClientStockDataRequest();
            rtClientStockDataRequest.UserId = userId;

            _socket.SendDataRT(_rt_framing.CreateFrame(rtClientStockDataRequest));
        }

        public void RequestTradeLimitClient(string clientId, string stockLiquidity, string stockId, string BoardID)
        {
            // The parameters are assigned in a different order from the signature: stockLiquidity
            // goes to Liquidity and stockId to StockID.
            RTTradeLimitDataRequest RTTradeLimitDataRequest = new RTTradeLimitDataRequest();
            RTTradeLimitDataRequest.ClientId = clientId;
            RTTradeLimitDataRequest.StockID = stockId;
            RTTradeLimitDataRequest.Liquidity = stockLiquidity;
            RTTradeLimitDataRequest.BoardID = BoardID;

            _socket.SendDataRT(_rt_framing.CreateFrame(RTTradeLimitDataRequest));
        }

        public void RequestStockBalanceClient(string clientId, string stockId, string BoardID)
        {
            RTStockBalanceDataRequest rTStockBalanceDataRequest = new RTStockBalanceDataRequest();
            rTStockBalanceDataRequest.ClientId = clientId;
            rTStockBalanceDataRequest.StockId = stockId;
            rTStockBalanceDataRequest.BoardID = BoardID;

            _socket.SendDataRT(_rt_framing.CreateFrame(rTStockBalanceDataRequest));
        }

        public void RequestInitBrokerInterface()
        {
            RTInitBrokerInterfaceDataRequest rTInitBrokerInterfaceDataRequest = new RTInitBrokerInterfaceDataRequest();

            _socket.SendDataRT(_rt_framing.CreateFrame(rTInitBrokerInterfaceDataRequest));
        }

        public void RequestPriceFraksiData()
        {
            RTPriceFraksiRequest request = new RTPriceFraksiRequest();
            _socket.SendDataRT(_rt_framing.CreateFrame(request));
        }   

        /// <summary>
        /// statusUser selects which one of the four id fields carries userId while the other three
        /// are sent empty; for example, statusUser 3 puts userId in SalesId. Any value other than 1
        /// to 4 leaves all four fields unassigned.
        /// </summary>
        public void RequestAllOrder(string userId, int statusUser)
        {
            RTAllOrderDataRequest rt = new RTAllOrderDataRequest();
            // The market id is fixed, and the board id is sent empty along with the other filter
            // fields below.
            rt.MarketId = "BEJ";
            rt.BoardId = "";
            if (statusUser == 1)
            {                
                rt.ControllerId = userId;
                rt.DealerId = "";
                rt.SalesId = "";
                rt.ClientId = "";
            }
            else if (statusUser == 2)
            {
                rt.ControllerId = "";
                rt.DealerId = userId;
                rt.SalesId = "";
                rt.ClientId = "";
            }
            else if (statusUser == 3)
            {
                rt.ControllerId = "";
                rt.DealerId = "";
                rt.SalesId = userId;
                rt.ClientId = "";
            }
            else if (statusUser == 4)
            {
                rt.ControllerId = "";
                rt.DealerId = "";
                rt.SalesId = "";
                rt.ClientId = userId;
            }
            rt.BuySell = "";
            rt.StockId = "";
            rt.OrderPrice = "";
            rt.Custom = "5";
            rt.OrderExpire = "";
            rt.Advertising = "";
            rt.OrderId = "";
            rt.Session = "";
            rt.OrderLot = "";
            _socket.SendDataRT(_rt_framing.CreateFrame(rt));

        }

        #endregion
        #region Local functions

        /// <summary>
        /// Runs for each batch the socket delivers; every element is cast to char and handed to the
        /// state machine one at a time, in order, so frames that span several batches are assembled
        /// across calls.
        /// </summary>
        private void _socket_OnRxDataRT(object sender, TALRANIA.SecureMultiSocket.ReceiveEventArgs e)
        {

            for (int i = 0; i < e.ReceivedData.Count; i++)
            {
                // An exception from one element is swallowed, so the remaining elements of the
                // same batch are still fed to the state machine.
                try
                {
                    _rt_framing.ProcessStream((char)e.ReceivedData[i]);

                }
                catch
                {
                }
            }
        }

        private void _rt_framing_OnNewFrame(object sender, TALRANIA.ProtocolFraming.NewFrameEventArgs e)
        {
            // e.Data must be an RTData or the cast throws; a new instance is built from it, so the
            // queued object is not the same instance as e.Data.
            RTData data = new RTData((RTData)e.Data);
            _rt_dataqueue.PushCommand(data);
        }
        #endregion
    }
}
