/*
 * Round-trips messages through the protocol framers. Each test builds a frame with a framer's
 * CreateFrame and feeds it back one character at a time through ProcessStream. It then checks what
 * the OnNewFrame, OnQuoteFrame or OnBestQuoteOrderBookFrame handlers collected. Feed is the only
 * way input reaches a parser. ParseRT and ParseQuotes wrap Feed with a fresh framer and a list
 * that the event handler fills in the order the frames are raised. Most tests use Assert.Single,
 * so a frame that comes back split, merged or dropped fails as well as one with wrong fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.Administrator;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.ProtocolFraming.RemoteTrading;
using Xunit;

namespace TALRANIA.Tests
{
    // Faults of the framers in TALRANIA.ProtocolFraming, one test each, grouped by framer.
    public class FramingFaultTests
    {
        /// <summary>
        /// Each byte is cast straight to char, so a byte from 0x80 to 0xFF reaches the parser as a
        /// char of that same value, not as a decoded character; the UTF-8 check in
        /// RtNonAsciiFieldIsWrittenWhole depends on this to rebuild the original bytes.
        /// </summary>
        private static void Feed(IFraming framing, byte[] wire)
        {
            foreach (byte b in wire)
            {
                framing.ProcessStream((char)b);
            }
        }

        private static List<RTData> ParseRT(byte[] wire)
        {
            RemoteTradingFraming framing = new RemoteTradingFraming();
            // The parser is readied with InitStateMachine and then ResetStateMachine before the
            // handler is attached and before any input, in the same order the MIFraming test uses.
            framing.InitStateMachine();
            framing.ResetStateMachine();
            List<RTData> frames = new List<RTData>();
            // Each raised frame is cast to RTData and appended, so the returned list is in the
            // order the frames completed.
            framing.OnNewFrame += (s, e) => frames.Add((RTData)e.Data);
            Feed(framing, wire);
            return frames;
        }

        // RemoteTradingFraming

        [Fact]
        public void RtTextFrameOfPinLogOnParsesBack()
        {
            RTLogOnPin pin = new RTLogOnPin();
            pin.UserId = "U1";
            pin.PIN = "1234";

            // The one-argument CreateFrame returns the frame as a string, which is UTF-8 encoded
            // before parsing; the overload with a second argument returns bytes.
            string frame = new RemoteTradingFraming().CreateFrame(pin);

            RTData read = Assert.Single(ParseRT(Encoding.UTF8.GetBytes(frame)));
            // The PIN log-on is read back as exactly two fields, the user id first and the PIN
            // second.
            Assert.Equal(new[] { "U1", "1234" }, read.Fields);
        }

        [Fact]
        public void RtByteFrameHeaderIsTheOneTheParserSyncsOn()
        {
            RTCheckConnectDataRequest request = new RTCheckConnectDataRequest();
            request.UserId = "U1";

            // The parsed PacketType must equal the one the request was built with, which holds
            // only if the header the writer emits is the one the parser synchronises on.
            RTData read = Assert.Single(ParseRT(new RemoteTradingFraming().CreateFrame(request, 0)));
            Assert.Equal(request.PacketType, read.PacketType);
            Assert.Equal("U1", read.Fields[0]);
        }

        [Fact]
        public void RtNonAsciiFieldIsWrittenWhole()
        {
            RTLogOnData logOn = new RTLogOnData();
            logOn.Password = "Café½";

            RTData read = Assert.Single(ParseRT(new RemoteTradingFraming().CreateFrame(logOn, 0)));
            // The password is the second field, and each field char holds one wire byte; mapping
            // the chars back to bytes and decoding as UTF-8 must give "Café½" again, so all 7
            // bytes of the 5 characters ("é" and "½" take 2 each) have to be written.
            Assert.Equal("Café½", Encoding.UTF8.GetString(read.Fields[1].Select(c => (byte)c).ToArray()));
        }

        [Fact]
        public void RtPedDataKeepsItsPacketTypeWhenReadBack()
        {
            RTPED_Data sent = new RTPED_Data();
            sent.UserId = "U1";

            RTData read = Assert.Single(ParseRT(new RemoteTradingFraming().CreateFrame(sent, 0)));
            // Building an RTPED_Data from the parsed RTData must keep the packet type the sent
            // object had.
            Assert.Equal(sent.PacketType, new RTPED_Data(read).PacketType);
        }

        // MIFraming

        [Fact]
        public void MiByteAndTextFramesParseBack()
        {
            MIDataLogOn logOn = new MIDataLogOn();
            logOn.UserId = "U1";
            MIFraming framing = new MIFraming();
            framing.InitStateMachine();
            framing.ResetStateMachine();
            List<MIData> frames = new List<MIData>();
            framing.OnNewFrame += (s, e) => frames.Add((MIData)e.Data);

            // The same framer takes a byte frame and then a text frame with no reset in between,
            // so the parser must be back in its starting state once the first frame completes.
            Feed(framing, framing.CreateFrame(logOn, 0));
            Feed(framing, Encoding.UTF8.GetBytes(framing.CreateFrame(logOn)));

            Assert.Equal(new[] { "U1", "U1" }, frames.Select(f => f.Fields[0]));
        }

        // IqpFramingQuote (through IqpProtocolFraming)

        private static List<QuoteFrameData> ParseQuotes(string wire)
        {
            // IqpProtocolFraming is used straight after construction, without the InitStateMachine
            // and ResetStateMachine calls the other framers get.
            IqpProtocolFraming framing = new IqpProtocolFraming();
            List<QuoteFrameData> quotes = new List<QuoteFrameData>();
            framing.OnQuoteFrame += (s, e) => quotes.Add(e.QuoteData);
            Feed(framing, Encoding.UTF8.GetBytes(wire));
            return quotes;
        }

        [Fact]
        public void QuoteLeadingPairDoesNotSwallowTheNextField()
        {
            // Fields are split by "|" and each pair is written as id;value, with \r ending the
            // frame; the pair right after the type must stay separate from the next field, giving
            // exactly 0=BBCA and 56=1250.
            QuoteFrameData quote = Assert.Single(ParseQuotes("IQP|1|0;BBCA|56;1250\r"));

            Assert.Equal(new[] { "0=BBCA", "56=1250" }, quote.QuoteData.Select(q => q.FieldId + "=" + q.FieldValue));
        }

        [Fact]
        public void QuoteCodeSentAsLastFieldBecomesCode()
        {
            QuoteFrameData sent = new QuoteFrameData();
            sent.QuoteData.Add(new QuoteUnitData("56", "1250"));
            // Field 0 is put after field 56, so the parsed Code must come from field 0 wherever it
            // sits in the frame.
            sent.QuoteData.Add(new QuoteUnitData("0", "BBCA"));

            QuoteFrameData quote = Assert.Single(ParseQuotes(new IqpProtocolFraming().CreateFrame(sent)));

            Assert.Equal("BBCA", quote.Code);
        }

        // IqpFramingBestQuoteOrderBook (through IqpProtocolFraming)

        [Fact]
        public void OrderBookWithNoLevelsOrEndingAfterALotIsRaised()
        {
            BestQuoteOrderBookFrameData empty = new BestQuoteOrderBookFrameData();
            empty.Status = "0";
            empty.Code = "BBCA";
            empty.OrderBookType = "B";
            IqpProtocolFraming framing = new IqpProtocolFraming();
            List<BestQuoteOrderBookFrameData> books = new List<BestQuoteOrderBookFrameData>();
            framing.OnBestQuoteOrderBookFrame += (s, e) => books.Add(e.BestQuoteOrderBookData);

            // The empty book and a type-5 frame whose only level ends with its lot right before \r
            // arrive in a single feed, so both frames must be recognised back to back.
            Feed(framing, Encoding.UTF8.GetBytes(framing.CreateFrame(empty) + "IQP|5|0|TLKM|S|3500;20\r"));

            // The expected result is BBCA with zero levels followed by TLKM with one level, and
            // that level's lot must be "20".
            Assert.Equal(new[] { "BBCA:0", "TLKM:1" }, books.Select(b => b.Code + ":" + b.BestQuoteOrderBookData.Count));
            Assert.Equal("20", books[1].BestQuoteOrderBookData[0].Lot);
        }

        // IqpFramingTop20 (through IqpProtocolFraming)

        [Fact]
        public void Top20FrameWithNoTypeIsDroppedAndTheNextFrameParses()
        {
            // "IQP|4|" carries nothing after its type; it must raise nothing, and the quote frame
            // following it must still be parsed.
            QuoteFrameData quote = Assert.Single(ParseQuotes("IQP|4|\rIQP|1|0|0;BBCA|56;1250\r"));

            Assert.Equal("BBCA", quote.Code);
        }

        // AdministratorFraming

        [Fact]
        public void AdminFrameWithNoFieldsKeepsItsPacketType()
        {
            AdministratorFraming framing = new AdministratorFraming();
            // Unlike the other framers, this one gets only InitStateMachine before input.
            framing.InitStateMachine();
            string read = null;
            // read stays null if no frame is raised, which fails the assertion; otherwise it holds
            // the packet type and field count as "type:count".
            framing.OnNewFrame += (s, e) => read = ((AdminData)e.Data).PacketType + ":" + ((AdminData)e.Data).Fields.Count;

            // AdminData is built with no fields added, so a count of 0 must come back along with
            // the packet type.
            Feed(framing, framing.CreateFrame(new AdminData(0, AdminDataType.Authenticate), 0));

            Assert.Equal("4:0", read);
        }
    }
}
