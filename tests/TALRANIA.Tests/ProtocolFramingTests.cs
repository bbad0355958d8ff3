/*
 * Tests the framing and message libraries with no sockets involved. Wire strings are fed byte by
 * byte into a framing state machine, and the frames its events raise are collected. Frame builders
 * are compared against literal wire strings. A message is written to a MemoryStream and read back
 * through the message factory. The assembly attribute turns off parallel runs for every test
 * class, because Program and S21DSet hold static state.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GALRIVIO.SystemFramework;
using TALRANIA.Message.AlroRex;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using Xunit;

// The program's state is static (Program, S21DSet's queues), so test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALRANIA.Tests
{
    // The jobs of the libraries TALRANIA.ProtocolFraming, GALRIVIO.SystemFramework and TALRANIA.Message.AlroRex on their own.
    public class ProtocolFramingTests
    {
        /// <summary>
        /// Passes each UTF-8 byte as one char. This is exact for the ASCII wire strings used here;
        /// a non-ASCII character would reach the framing as several chars.
        /// </summary>
        private static void Feed(IFraming framing, string wire)
        {
            foreach (byte b in Encoding.UTF8.GetBytes(wire))
            {
                framing.ProcessStream((char)b);
            }
        }

        [Fact]
        public void RtLogOnReplyFromServerBytesParsesIntoItsFields()
        {
            RemoteTradingFraming framing = new RemoteTradingFraming();
            // The state machine is initialised before the first byte is fed.
            framing.InitStateMachine();
            List<RTData> frames = new List<RTData>();
            framing.OnNewFrame += (s, e) => frames.Add((RTData)e.Data);

            // Fields are "S21", sequence 7, packet type 2 and then four data fields, each ended by
            // STX, with ETX closing the frame.
            Feed(framing, "S21\x02" + "7\x02" + "2\x02" + "U1\x02" + "Welcome\x02" + "10:00\x02" + "1\x02\x03");

            // Fails unless the closing ETX raised exactly one frame.
            RTData frame = Assert.Single(frames);
            Assert.Equal(((int)EnumRemoteTradingFrame.LogOn).ToString(), frame.PacketType);
            // Reads the log-on reply's named fields out of the generic frame, here user "U1" and
            // reason "Welcome".
            RTLogOnAcceptedData accepted = new RTLogOnAcceptedData(frame);
            Assert.Equal("U1", accepted.UserId);
            Assert.Equal("Welcome", accepted.Reason);
        }

        [Fact]
        public void IqpQuoteFrameFromServerBytesParsesIntoCodeAndFields()
        {
            IqpProtocolFraming framing = new IqpProtocolFraming();
            List<QuoteFrameData> quotes = new List<QuoteFrameData>();
            framing.OnQuoteFrame += (s, e) => quotes.Add(e.QuoteData);

            // The quote frame ends with a carriage return. Its fields are split by '|', and
            // "56;1250" pairs field id 56 with value 1250 for code BBCA.
            Feed(framing, "IQP|1|0|0;BBCA|56;1250\r");

            QuoteFrameData quote = Assert.Single(quotes);
            Assert.Equal("BBCA", quote.Code);
            Assert.Contains(quote.QuoteData, q => q.FieldId == "56" && q.FieldValue == "1250");
        }

        [Fact]
        public void IqpQuoteSubscriptionRequestIsBuilt()
        {
            SubsQuoteFrameData request = new SubsQuoteFrameData();
            request.QuoteId = "BBCA";
            request.Status = "1";

            // The outgoing request ends in CR LF, while the incoming quote above ended with CR
            // alone.
            Assert.Equal("IQP|7|BBCA|1\r\n", new IqpProtocolFraming().CreateFrame(request));
        }

        [Fact]
        public void MessageWrittenIsReadBackThroughTheFactory()
        {
            MsgS21IntradayRequestTradeList sent = new MsgS21IntradayRequestTradeList();
            sent.RegisterThis();
            sent.SetParam("StockId", "BBCA");
            MemoryStream stream = new MemoryStream();
            sent.GetObjectData(stream);
            // Rewinds the stream; otherwise the factory would start reading at its end.
            stream.Position = 0;

            AllMessage read = AllMessage.MessageFactoryExecute(stream);

            Assert.IsType<MsgS21IntradayRequestTradeList>(read);
            Assert.Equal("BBCA", read.GetParam("StockId"));
            // DateFirst is never set by the test, so its own value is compared, formatted to
            // milliseconds. A difference finer than a millisecond does not fail.
            Assert.Equal(((System.DateTime)sent.GetParam("DateFirst")).ToString("yyyy-MM-dd HH:mm:ss.fff"), ((System.DateTime)read.GetParam("DateFirst")).ToString("yyyy-MM-dd HH:mm:ss.fff"));
        }

        [Fact]
        public void UdpFramingCarriesDleBytesThrough()
        {
            byte[] payload = { 1, 16, 2, 16, 16, 3, 22 };
            UdpFraming framing = new UdpFraming();
            List<byte[]> received = new List<byte[]>();
            framing.OnReceive += (s, e) => received.Add(e.DataStream);

            // The payload is framed and fed back byte by byte. The exact bytes must come out, so
            // any escaping CreateFrame adds has to be undone by ProcessStream.
            foreach (byte b in framing.CreateFrame(payload))
            {
                framing.ProcessStream(b);
            }

            Assert.Equal(payload, Assert.Single(received));
        }
    }
}
