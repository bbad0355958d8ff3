/*
 * Tests drive S21DSet through a real RTCommunication. Each test builds reply records, turns them
 * into framed bytes with RemoteTradingFraming, and pushes them through the framer of
 * RTCommunication. Then a single ProcessCommandRT call makes the data set apply them. The asserts
 * read back the Stock and Order rows, the progress counters and the raised events.
 */
using System;
using System.IO;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Xunit;

namespace TALRANIA.Tests
{
    // S21DSet joined to TALRANIA.Net.Communication's communication classes as Program joins them (DataQueue),
    // fed with frames made by TALRANIA.ProtocolFraming's framers.
    public class DataSetTests
    {
        private readonly S21DSet dset = new S21DSet();
        private readonly RTCommunication rt = new RTCommunication();

        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test gets its own dset
        /// and rt. InitHelper runs before any frame arrives.
        /// </summary>
        public DataSetTests()
        {
            dset.InitHelper();
            SecureClientSocket socket = new SecureClientSocket(1, false, false);
            rt.Initialize(socket);
            rt.DataQueue = dset;
        }

        /// <summary>
        /// All given frames are fed byte by byte before ProcessCommandRT runs once. So a row sent
        /// earlier in the same call exists when a later frame refers to it.
        /// </summary>
        private void Rt(params RTData[] frames)
        {
            foreach (RTData frame in frames)
                foreach (byte b in new RemoteTradingFraming().CreateFrame(frame, 0))
                    rt.RTFraming.ProcessStream((char)b);
            dset.ProcessCommandRT();
        }

        /// <summary>
        /// RecordCount tells the data set how many records the whole reply holds. The tests use it
        /// to mark the last frame.
        /// </summary>
        private static RTAllOrderData Order(string id, string status, string count)
        {
            return new RTAllOrderData { OrderId = id, StockId = "BBCA", BuySell = "B", OrderStatus = status, EntryBy = "DEMO", RecordCount = count };
        }

        [Fact]
        public void AllStockReplyFillsStock()
        {
            // Remarks2 is split at the colon into SectorID and Notifikasi. Row number 1 of a count
            // of 2 shows up as progress 1 of total 2.
            Rt(new RTAllStockData { StockId = "BBCA", StockName = "Bank", LotInShare = "100", ClosePrice = "9000", Remarks2 = "LQ45:E", RecordRowNumber = "1", RecordCount = "2" });

            S21DSet.StockRow row = dset.Stock.FindByStockID("BBCA");
            Assert.Equal(100, row.Lot);
            Assert.Equal("LQ45", row.SectorID);
            Assert.Equal("E", row.Notifikasi);
            Assert.Equal(1, dset.ProgressSendStock);
            Assert.Equal(2, dset.TotalSendStock);
        }

        [Fact]
        public void ShippedStockXmlLoadsIntoStock()
        {
            // This relative path reaches the shipped file only from the usual test build output
            // folder, five levels below the solution.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../TALRANIA.Net.NonExecutableUpdate/Payload/Temps/Stock.XML");

            dset.Stock.ReadXml(path);

            Assert.Equal(100, dset.Stock.FindByStockID("BANK").Lot);
        }

        [Fact]
        public void AllOrderReplyFillsOrderAndRaisesLastOnTheLastFrame()
        {
            int last = 0;
            // The handler adds the row count at the moment it fires. The total is 2 only if it
            // fires once, after the second frame. If it also fired after the first, the total
            // would be 1 + 2 = 3.
            dset.OnAllOrderLastData += (s, e) => last += dset.Order.Count;

            Rt(Order("1", "O", "2"));
            Rt(Order("2", "M", "2"));

            Assert.Equal(2, last);
            Assert.Equal("M", S21DSet.Helper.Order.GetSingleByOrderID("2").OrderStatus);
        }

        [Fact]
        public void OrderChangedReplyUpdatesStatus()
        {
            string note = null;
            dset.OnRTOrderChangedData += (s, e) => note = e.Note;

            Rt(Order("7", "O", "1"), new RTOrderChangedData { OrderId = "7", OrderStatus = "P", MatchQty = "100", Note = "partly matched" });

            S21DSet.OrderRow row = S21DSet.Helper.Order.GetSingleByOrderID("7");
            Assert.Equal(new object[] { "P", 100d, "1" }, new object[] { row.OrderStatus, row.DoneVolume, row.DoneLot });
            Assert.Equal("partly matched", note);
        }

        [Fact]
        public void SentOrderTakesTheServerOrderIdFromTheSaveReply()
        {
            // The request carries OrderId "0". The save reply is matched to it by ClientOrderId
            // 555, and the row takes OrderId 31 from the reply. Two lots are expected to give 200
            // shares.
            dset.AddDataOrder(new RTOrderSaveDataRequest { OrderId = "0", ClientOrderId = "555", StockId = "BBCA", OrderLot = "2", OrderStatus = "o" });

            Rt(new RTOrderSaveData { OrderId = "31", ClientOrderId = "555" });

            Assert.Equal(200, S21DSet.Helper.Order.GetSingleByOrderID("31").OrderVolume);
        }
    }
}
