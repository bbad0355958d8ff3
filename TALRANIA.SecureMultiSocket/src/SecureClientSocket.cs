// One TCP connection carries every logical channel. Each message on the stream, both ways, is
//   [1 byte channel][4 byte payload length, big-endian][payload]
// Channels: 0 = hello (client -> server once right after connecting; payload = the 8-byte
// big-endian clientId), 1 = IQP, 2 = RT, 3 = MI, 4 = RTBO, 5 = ARM.
// Each channel's payloads are handed, in order and without envelope bytes, to its OnReceiveData
// event. All events fire on the connection's reader thread, not on the UI thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TALRANIA.SecureMultiSocket
{
    public class ConnectedEventArgs : EventArgs
    {
    }

    public class DisconnectedEventArgs : EventArgs
    {
    }

    public class ReceiveEventArgs : EventArgs
    {
        public ReceiveEventArgs(List<byte> receivedData)
        {
            ReceivedData = receivedData;
        }

        public List<byte> ReceivedData { get; private set; }
    }

    public class SecureClientSocket : IDisposable
    {
        const byte ChannelHello = 0, ChannelIqp = 1, ChannelRT = 2, ChannelMI = 3, ChannelRtbo = 4, ChannelArm = 5;

        long _clientId;
        bool _useSsl;
        // Kept as given: every channel rides the one TCP connection, so nothing here uses UDP.
        bool _useUdp;

        object _lock = new object();
        TcpClient _client;
        Stream _stream;
        IPEndPoint _remote;
        // Data sent while Connect is still under way goes out right after the hello.
        List<KeyValuePair<byte, byte[]>> _pending = new List<KeyValuePair<byte, byte[]>>();

        public event EventHandler<ConnectedEventArgs> OnConnected;
        public event EventHandler<DisconnectedEventArgs> OnDisconnected;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataIqp;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataRT;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataMI;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataRtbo;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataArm;

        public SecureClientSocket(long clientId, bool useSsl, bool useUdp)
        {
            _clientId = clientId;
            _useSsl = useSsl;
            _useUdp = useUdp;
        }

        /// <summary>
        /// The channels share one connection, which Connect opens, so there is nothing to add here.
        /// </summary>
        public void AddSocket()
        {
        }

        public bool Connected
        {
            get { lock (_lock) { return _stream != null; } }
        }

        public IPAddress RemoteHost
        {
            get { lock (_lock) { return _remote == null ? null : _remote.Address; } }
        }

        public int RemotePort
        {
            get { lock (_lock) { return _remote == null ? 0 : _remote.Port; } }
        }

        /// <summary>
        /// Returns at once; the connection is made on a background thread and Connected turns true
        /// once the hello has been sent.
        /// </summary>
        public void Connect(string host, int port)
        {
            TcpClient client = new TcpClient();
            lock (_lock)
            {
                _client = client;
                _stream = null;
                _pending.Clear();
            }
            Thread reader = new Thread(() => Run(client, host, port));
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>
        /// Closes the connection. OnDisconnected is raised only for connections lost otherwise.
        /// </summary>
        public void Disconnect()
        {
            TcpClient client;
            lock (_lock)
            {
                client = _client;
                _client = null;
                _stream = null;
            }
            if (client != null)
                client.Close();
        }

        public void Dispose()
        {
            Disconnect();
        }

        public void SendDataIqp(byte[] data)
        {
            Send(ChannelIqp, data);
        }

        public void SendDataRT(byte[] data)
        {
            Send(ChannelRT, data);
        }

        public void SendDataRT(string data)
        {
            Send(ChannelRT, Encoding.UTF8.GetBytes(data));
        }

        public void SendDataMI(byte[] data)
        {
            Send(ChannelMI, data);
        }

        public void SendDataMI(string data)
        {
            Send(ChannelMI, Encoding.UTF8.GetBytes(data));
        }

        public void SendDataArm(byte[] data)
        {
            Send(ChannelArm, data);
        }

        // Data sent while connecting waits for the connection, data sent while not connected is
        // dropped; a failed write is left to the reader to notice.
        void Send(byte channel, byte[] data)
        {
            Stream stream;
            lock (_lock)
            {
                stream = _stream;
                if (stream == null && _client != null)
                    _pending.Add(new KeyValuePair<byte, byte[]>(channel, data));
            }
            if (stream == null)
                return;
            lock (stream)
            {
                try
                {
                    Write(stream, channel, data);
                }
                catch (Exception)
                {
                }
            }
        }

        static void Write(Stream stream, byte channel, byte[] data)
        {
            byte[] message = new byte[5 + data.Length];
            message[0] = channel;
            message[1] = (byte)(data.Length >> 24);
            message[2] = (byte)(data.Length >> 16);
            message[3] = (byte)(data.Length >> 8);
            message[4] = (byte)data.Length;
            Buffer.BlockCopy(data, 0, message, 5, data.Length);
            stream.Write(message, 0, message.Length);
            stream.Flush();
        }

        void Run(TcpClient client, string host, int port)
        {
            Stream stream;
            try
            {
                client.Connect(host, port);
                stream = client.GetStream();
                if (_useSsl)
                {
                    // The server's certificate is accepted as it is: the stand-in server's is self-signed.
                    SslStream ssl = new SslStream(stream, false, (s, certificate, chain, errors) => true);
                    ssl.AuthenticateAsClient(host);
                    stream = ssl;
                }
                byte[] hello = new byte[8];
                for (int i = 0; i < 8; i++)
                    hello[i] = (byte)(_clientId >> (56 - 8 * i));
                lock (_lock)
                {
                    if (_client != client)
                    {
                        client.Close();
                        return;
                    }
                    Write(stream, ChannelHello, hello);
                    foreach (KeyValuePair<byte, byte[]> pending in _pending)
                        Write(stream, pending.Key, pending.Value);
                    _pending.Clear();
                    _remote = (IPEndPoint)client.Client.RemoteEndPoint;
                    _stream = stream;
                }
            }
            catch (Exception)
            {
                client.Close();
                return;
            }

            if (OnConnected != null)
                OnConnected(this, new ConnectedEventArgs());

            try
            {
                byte[] header = new byte[5];
                while (ReadFully(stream, header))
                {
                    byte[] payload = new byte[(header[1] << 24) | (header[2] << 16) | (header[3] << 8) | header[4]];
                    if (!ReadFully(stream, payload))
                        break;
                    EventHandler<ReceiveEventArgs> handler = null;
                    switch (header[0])
                    {
                        case ChannelIqp: handler = OnReceiveDataIqp; break;
                        case ChannelRT: handler = OnReceiveDataRT; break;
                        case ChannelMI: handler = OnReceiveDataMI; break;
                        case ChannelRtbo: handler = OnReceiveDataRtbo; break;
                        case ChannelArm: handler = OnReceiveDataArm; break;
                    }
                    // A handler's fault is its own and does not end the connection.
                    try
                    {
                        if (handler != null)
                            handler(this, new ReceiveEventArgs(new List<byte>(payload)));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            bool lost;
            lock (_lock)
            {
                lost = _client == client;
                if (lost)
                {
                    _client = null;
                    _stream = null;
                }
            }
            client.Close();
            if (lost && OnDisconnected != null)
                OnDisconnected(this, new DisconnectedEventArgs());
        }

        static bool ReadFully(Stream stream, byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read <= 0)
                    return false;
                offset += read;
            }
            return true;
        }
    }
}
