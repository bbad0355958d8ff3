/*
 * Checks SecureClientSocket's wire behaviour against a loopback TcpListener that plays the server
 * end. The constructor gives each test a fresh pair: the client socket and the accepted TcpClient.
 * The test reads and writes that TcpClient's stream in the envelope format: a channel byte, a
 * four-byte big-endian length, then the payload. Outbound tests first consume the client's hello
 * so it is not mistaken for the next envelope. Inbound tests write envelopes and watch the
 * socket's receive events, or the communication classes layered on it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TALRANIA.Net.Communication;
using TALRANIA.ProtocolFraming.Administrator;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Xunit;

namespace TALRANIA.Tests
{
    // TALRANIA.SecureMultiSocket's SecureClientSocket against a loopback listener that speaks the envelope, and the TALRANIA.Net.Communication
    // communication classes on top of it.
    public class SocketTests : IDisposable
    {
        /// <summary>
        /// Server end of the one accepted connection; closing it is how a test makes the server go
        /// away.
        /// </summary>
        private readonly TcpClient server;
        private readonly SecureClientSocket socket;
        private readonly NetworkStream stream;

        public SocketTests()
        {
            // The client id goes out in the hello envelope as eight big-endian bytes, so this
            // value shows up as the bytes 1 to 8 in the first test.
            socket = Open(0x0102030405060708, out server);
            stream = server.GetStream();
        }

        public void Dispose()
        {
            server.Close();
            socket.Dispose();
        }

        /// <summary>
        /// Connects before accepting: the pending connection waits in the listener's backlog, so
        /// AcceptTcpClientAsync picks it up afterwards. Port 0 lets the OS choose a free port,
        /// which is read back from LocalEndpoint.
        /// </summary>
        private static SecureClientSocket Open(long clientId, out TcpClient server)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            SecureClientSocket socket = new SecureClientSocket(clientId, false, false);
            socket.AddSocket();
            socket.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            Task<TcpClient> accept = listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            // Stopping the listener only ends new accepts; the connection already accepted stays
            // open.
            listener.Stop();
            server = accept.Result;
            server.NoDelay = true;
            // A 5 s read timeout makes a missing message fail the test with an IOException instead
            // of hanging it.
            server.GetStream().ReadTimeout = 5000;
            // Waits up to 5 s for Connected rather than assuming Connect has finished when it
            // returns.
            Assert.True(SpinWait.SpinUntil(() => socket.Connected, 5000));
            return socket;
        }

        private static byte[] ReadN(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            // Loops because Read may return fewer bytes than asked; a return of 0 means the client
            // closed, which fails the assertion.
            for (int offset = 0; offset < count; )
            {
                int read = stream.Read(buffer, offset, count - offset);
                Assert.True(read > 0);
                offset += read;
            }
            return buffer;
        }

        // Returns the channel and the payload of the next envelope message.
        private static KeyValuePair<byte, string> Read(NetworkStream stream)
        {
            byte[] header = ReadN(stream, 5);
            // Big-endian length: header {2, 0, 0, 0, 7} gives channel 2 and a 7-byte payload.
            int length = (header[1] << 24) | (header[2] << 16) | (header[3] << 8) | header[4];
            return new KeyValuePair<byte, string>(header[0], Encoding.UTF8.GetString(ReadN(stream, length)));
        }

        private static void Write(NetworkStream stream, byte channel, string payload)
        {
            byte[] data = Encoding.UTF8.GetBytes(payload);
            // Only the low length byte is filled, so this writer holds only for payloads under 256
            // UTF-8 bytes.
            stream.Write(new byte[] { channel, 0, 0, 0, (byte)data.Length }, 0, 5);
            stream.Write(data, 0, data.Length);
        }

        [Fact]
        public void HelloThenEachChannelReachesListenerTagged()
        {
            // The hello comes first: channel 0, length 8, then the client id from the constructor.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 8, 1, 2, 3, 4, 5, 6, 7, 8 }, ReadN(stream, 13));

            socket.SendDataIqp(Encoding.UTF8.GetBytes("IQP|9|1\r\n"));
            socket.SendDataRT(new byte[] { 0x53, 0x02, 0x03 });
            socket.SendDataMI("M");
            socket.SendDataArm(Encoding.UTF8.GetBytes("GetBotList\x02"));

            // Each send method has its own channel byte (IQP 1, RT 2, MI 3, Arm 5), and the
            // envelopes arrive in send order.
            Assert.Equal(new KeyValuePair<byte, string>(1, "IQP|9|1\r\n"), Read(stream));
            Assert.Equal(new KeyValuePair<byte, string>(2, "S\x02\x03"), Read(stream));
            Assert.Equal(new KeyValuePair<byte, string>(3, "M"), Read(stream));
            Assert.Equal(new KeyValuePair<byte, string>(5, "GetBotList\x02"), Read(stream));
        }

        [Fact]
        public void RtPayloadSplitAcrossReadsArrivesWhole()
        {
            List<byte> rt = new List<byte>();
            List<byte> iqp = new List<byte>();
            // The handlers lock because they run on the socket's receiving side while the test
            // thread reads the lists.
            socket.OnReceiveDataRT += (s, e) => { lock (rt) rt.AddRange(e.ReceivedData); };
            socket.OnReceiveDataIqp += (s, e) => { lock (iqp) iqp.AddRange(e.ReceivedData); };

            Write(stream, 1, "IQP|0|x\r");
            // The RT envelope is cut mid-header and mid-payload. The first piece is channel 2 and
            // two length bytes, the second is the last two length bytes and two payload bytes, and
            // the third is the remaining five.
            byte[][] pieces = { new byte[] { 2, 0, 0 }, new byte[] { 0, 7, 0x53, 0x32 }, new byte[] { 0x31, 0x02, 0x39, 0x02, 0x03 } };
            foreach (byte[] piece in pieces)
            {
                stream.Write(piece, 0, piece.Length);
                // The pauses make it likely that each piece reaches the client as a separate read.
                Thread.Sleep(50);
            }

            Assert.True(SpinWait.SpinUntil(() => { lock (rt) return rt.Count >= 7; }, 5000));
            // A short extra wait lets any surplus bytes arrive, so a duplicated or misframed
            // delivery shows in the exact comparison.
            Thread.Sleep(50);
            Assert.Equal(new byte[] { 0x53, 0x32, 0x31, 0x02, 0x39, 0x02, 0x03 }, rt.ToArray());
            // The IQP envelope written before the split one must come through untouched on its own
            // event.
            Assert.Equal("IQP|0|x\r", Encoding.UTF8.GetString(iqp.ToArray()));
        }

        [Fact]
        public void ListenerClosingDropsConnectedAndRaisesOnDisconnected()
        {
            using (ManualResetEvent disconnected = new ManualResetEvent(false))
            {
                socket.OnDisconnected += (s, e) => disconnected.Set();
                // Closing the server end is seen by the client as a disconnect.
                server.Close();

                Assert.True(disconnected.WaitOne(5000));
                Assert.False(socket.Connected);
            }
        }

        [Fact]
        public void IqpAndRtRequestsReachListenerAsFramesOf001()
        {
            // Consumes the hello so the next Read returns the first request.
            Read(stream);
            IqpCommunication iqp = new IqpCommunication();
            iqp.Initialize(socket);
            RTCommunication rt = new RTCommunication();
            rt.Initialize(socket);

            iqp.RequestTop20Data(EnumTop20Type.Top20ValueRG);
            rt.RequestCheckConnectStatus("U1", "T1");

            RequestTop20FrameData top20 = new RequestTop20FrameData();
            top20.Top20Type = EnumTop20Type.Top20ValueRG;
            // The expected frames come from the same framing classes. So this checks which channel
            // each request uses and that its frame arrives whole, not the frame layout.
            Assert.Equal(new KeyValuePair<byte, string>(1, new IqpProtocolFraming().CreateFrame(top20)), Read(stream));
            RTCheckConnectDataRequest check = new RTCheckConnectDataRequest();
            check.UserId = "U1";
            check.TerminalId = "T1";
            string expected = Encoding.UTF8.GetString(new RemoteTradingFraming().CreateFrame(check, 0));
            Assert.Equal(new KeyValuePair<byte, string>(2, expected), Read(stream));
        }

        [Fact]
        public void ResendAfterReconnectSubscribesTop20AsTop20()
        {
            Read(stream);
            IqpCommunication iqp = new IqpCommunication();
            iqp.Initialize(socket);
            iqp.ClearInterestingOnQuote();
            iqp.InterestingOnTop20(EnumTop20Type.Top20VolumeRG);
            // The Top20 subscription goes out as soon as it is registered.
            Assert.Equal("IQP|8|A|1\r\n", Read(stream).Value);

            iqp.ResendAllInterestingInfo();
            iqp.ClearInterestingOnQuote();

            // The resend must put the same subscription on the IQP channel again.
            Assert.Equal(new KeyValuePair<byte, string>(1, "IQP|8|A|1\r\n"), Read(stream));
        }

        [Fact]
        public void AdminLogOnReplyOnRtRaisesOnLogOnReplied()
        {
            using (ManualResetEvent replied = new ManualResetEvent(false))
            {
                ClientPasswordManager.Instance.Initialize(socket);
                ClientPasswordManager.Instance.OnLogOnReplied += (s, e) => replied.Set();
                AdminLogOnReply reply = new AdminLogOnReply();
                reply.UserId = "U1";
                reply.Result = "0";

                // The admin reply is framed by AdministratorFraming but sent on the RT channel, 2,
                // where ClientPasswordManager must pick it up.
                Write(stream, 2, Encoding.UTF8.GetString(new AdministratorFraming().CreateFrame(reply, 0)));

                Assert.True(replied.WaitOne(5000));
            }
        }
    }
}
