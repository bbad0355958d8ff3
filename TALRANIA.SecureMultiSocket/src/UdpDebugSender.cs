using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace TALRANIA.SecureMultiSocket
{
    /// <summary>
    /// Sends each debug message as one UTF-8 datagram to the given port on this machine.
    /// </summary>
    public class UdpDebugSender
    {
        UdpClient _udp = new UdpClient();
        IPEndPoint _target;

        public UdpDebugSender(int port)
        {
            _target = new IPEndPoint(IPAddress.Loopback, port);
        }

        public void SendDebug(string message)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            _udp.Send(data, data.Length, _target);
        }
    }
}
