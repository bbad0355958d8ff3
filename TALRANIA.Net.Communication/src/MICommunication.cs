/*
 * Connects the MI byte stream of a SecureClientSocket to IS21NetQueueData. Each received byte goes
 * into an MIFraming state machine, and every completed frame is rebuilt as a new MIData and pushed
 * as a command. The class also sends two fixed real-time requests, one for order data and one for
 * trade data, for a given user. Initialize must run first, and DataQueue must be set before a
 * frame completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TALRANIA.Net.Common;
using TALRANIA.SecureMultiSocket;
using System.Windows.Forms;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.ProtocolFraming;

namespace TALRANIA.Net.Communication
{
    public class MICommunication : IS21NetCommunication, IDisposable
    {
        SecureClientSocket _socket;
        MIFraming _mi_framing = null;
        IS21NetQueueData _mi_dataqueue = null;

        public void Initialize(SecureClientSocket clientSocket) 
        {
            _socket = clientSocket;

            _socket.OnReceiveDataMI += new EventHandler<ReceiveEventArgs>(_socket_OnRxDataMI);

            _mi_framing = new MIFraming();
            _mi_framing.OnNewFrame += new EventHandler<NewFrameEventArgs>(_mi_framing_OnNewFrame);
            _mi_framing.InitStateMachine();
            _mi_framing.ResetStateMachine();
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            _mi_framing = null;
        }

        public IS21NetQueueData DataQueue
        {
            get { return _mi_dataqueue; }
            set { _mi_dataqueue = value; }
        }

        public SecureClientSocket ClientSocket
        {
            get { return _socket; }
        }

        /// <summary>
        /// Every field except UserId is fixed. Compared with RequestAllRTTradeData, the request
        /// differs in Custom "3", an empty ConnNo and no WithOutCPFirm. The frame is built with a
        /// new MIFraming rather than _mi_framing.
        /// </summary>
        public void RequestAllRTOrderData(string userId)
        {
            MIDataAllRTOrderRequest data = new MIDataAllRTOrderRequest();
            data.MarketId = "BEJ";
            data.BoardId = "";
            data.BuySell = "";
            data.StockId = "";
            data.Price = "0";
            data.Custom = "3";
            data.RTOnly = "1";
            data.UserId = userId;
            data.ClientId = "";
            data.ConnNo = "";
            data.MarketOrderId = "0";

            MIFraming frame = new MIFraming();

            _socket.SendDataMI(frame.CreateFrame(data, 0));
        }

        /// <summary>
        /// Same layout as the order request, but with Custom "1", ConnNo "6" and the extra
        /// WithOutCPFirm "0".
        /// </summary>
        public void RequestAllRTTradeData(string userId)
        {
            MIDataAllRTTradeRequest data = new MIDataAllRTTradeRequest();
            data.MarketId = "BEJ";
            data.BoardId = "";
            data.BuySell = "";
            data.StockId = "";
            data.Price = "0";
            data.Custom = "1";
            data.RTOnly = "1";
            data.UserId = userId;
            data.ClientId = "";
            data.ConnNo = "6";
            data.MarketOrderId = "0";
            data.WithOutCPFirm = "0";

            MIFraming frame = new MIFraming();

            _socket.SendDataMI(frame.CreateFrame(data, 0));
        }

        public MIFraming MIFraming
        {
            get { return _mi_framing; }
        }

        // -------------------------------------------------------------------
        void _socket_OnRxDataMI(object sender, ReceiveEventArgs e)
        {
            // Collects every byte of the packet, used only for the console log after the loop.
            List<byte> mi_data = new List<byte>();
            
            for (int i = 0; i < e.ReceivedData.Count; i++)
            {
                // The try sits inside the loop, so an exception on one byte is swallowed and the
                // following bytes are still collected and fed to the parser.
                try
                {
                    mi_data.Add(e.ReceivedData[i]);
                    // After Dispose the parser is null; bytes are still logged but no longer
                    // parsed.
                    if (_mi_framing != null)
                        _mi_framing.ProcessStream((char)e.ReceivedData[i]);
                }
                catch
                {
                }
            }

            // Logs the whole packet as UTF-8 text, whether or not parsing succeeded.
            Console.WriteLine("MI Packet << : " + Encoding.UTF8.GetString(mi_data.ToArray()));
        }

        // -------------------------------------------------------------------
        void _mi_framing_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            // e.Data is cast to MIData and a new MIData is built from it, and that new object is
            // what goes onto the queue.
            MIData mirsp = new MIData((MIData)e.Data);
            _mi_dataqueue.PushCommand(mirsp);
        }
    }
}
