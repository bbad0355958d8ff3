using System;
using System.Globalization;
using TALRANIA.Net.Common;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.Administrator;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.Net.Communication
{
    /// <summary>
    /// Reads administrator frames, which come on the RT channel of the trading socket, and raises
    /// OnLogOnReplied for each log-on reply.
    /// </summary>
    public sealed class ClientPasswordManager
    {
        static readonly ClientPasswordManager _instance = new ClientPasswordManager();
        AdministratorFraming _admin_framing;

        public static ClientPasswordManager Instance
        {
            get { return _instance; }
        }

        public event EventHandler<AdminResultEventArgs> OnLogOnReplied;

        public void Initialize(SecureClientSocket clientSocket)
        {
            _admin_framing = new AdministratorFraming();
            _admin_framing.InitStateMachine();
            _admin_framing.OnNewFrame += new EventHandler<NewFrameEventArgs>(_admin_framing_OnNewFrame);

            clientSocket.OnReceiveDataRT += new EventHandler<ReceiveEventArgs>(_socket_OnRxDataRT);
        }

        void _socket_OnRxDataRT(object sender, ReceiveEventArgs e)
        {
            for (int i = 0; i < e.ReceivedData.Count; i++)
                _admin_framing.ProcessStream((char)e.ReceivedData[i]);
        }

        // The framer also closes a "frame" at the ETX of every RT frame; those have no packet type.
        void _admin_framing_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            string logOnReply = ((int)AdminDataType.LogOnReply).ToString(CultureInfo.InvariantCulture);
            if (((AdminData)e.Data).PacketType == logOnReply && OnLogOnReplied != null)
                OnLogOnReplied(this, new AdminResultEventArgs());
        }
    }
}
