/*
 * Feeds the back-office byte stream from a SecureClientSocket into a BackOfficeFraming state
 * machine. Each completed frame is rebuilt as a new BackOfficeData and pushed onto the command
 * queue set through DataQueue. Initialize must run first; after Dispose drops the parser, received
 * bytes are ignored.
 */
using TALRANIA.Net.Common;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.BackOffice;
using TALRANIA.SecureMultiSocket;
using System;

namespace TALRANIA.Net.Communication
{
    public class RtboCommunication : IS21NetCommunication, IDisposable
    {
        BackOfficeFraming _rtbo_framing = null;
        IS21NetQueueData _rtbo_dataqueue = null;
        SecureClientSocket _socket;

        public void Initialize(SecureClientSocket clientSocket)
        {
            _socket = clientSocket;

            _socket.OnReceiveDataRtbo += new EventHandler<ReceiveEventArgs>(_socket_OnRxDataRTBO);

            _rtbo_framing = new BackOfficeFraming();

            _rtbo_framing.InitStateMachine();
            _rtbo_framing.ResetStateMachine();
            _rtbo_framing.OnNewFrame += new EventHandler<NewFrameEventArgs>(_rtbo_framing_OnNewFrame);
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            _rtbo_framing = null;
        }

        public IS21NetQueueData DataQueue
        {
            get { return _rtbo_dataqueue; }
            set { _rtbo_dataqueue = value; }
        }

        public SecureClientSocket ClientSocket
        {
            get { return _socket; }
        }

        public BackOfficeFraming RtboFraming
        {
            get { return _rtbo_framing; }
        }

        // -------------------------------------------------------------------
        void _socket_OnRxDataRTBO(object sender, ReceiveEventArgs e)
        {
            // The field is read once into a local, so a Dispose that nulls it mid-loop cannot make
            // a later ProcessStream call dereference null; the rest of this packet still goes to
            // the old parser.
            BackOfficeFraming framing = _rtbo_framing;
            if (framing == null)
                return;

            for (int i = 0; i < e.ReceivedData.Count; i++)
            {
                framing.ProcessStream((char)e.ReceivedData[i]);
            }
        }

        // -------------------------------------------------------------------
        void _rtbo_framing_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            // A new BackOfficeData is built from the frame's data, and that object is what the
            // queue receives.
            BackOfficeData rbosp = new BackOfficeData((BackOfficeData)e.Data);
            _rtbo_dataqueue.PushCommand(rbosp);
        }
    }
}
