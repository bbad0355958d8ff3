/*
 * Fetches order-tracking data over HTTP and defines the plain data shapes that intraday market
 * responses are deserialized into. WebConsole_GetOrderTrack builds an OrderTracking2 query on
 * ServerWeb, reads the whole body synchronously and turns it into an OrderTrack with its ListOrder
 * entries. HttpWebRequestState<T> runs a request on a BackgroundWorker and hands the body to a
 * caller-supplied callback, either deserialized from JSON or as a raw string. The other classes
 * are property bags, though TradeSummary and TotalTradeAtPrice also derive totals, an average and
 * a net side from their buy and sell fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;

namespace TALRANIA.Net
{
    public class Intraday
    {
        /// <summary>
        /// Both addresses are read once, when the class is first used, so later changes to their
        /// sources are not seen unless these fields are reassigned.
        /// </summary>
        public static string Server = Program.defaultWebServerIntraday;
        /// <summary>
        /// The endpoint name is appended directly with no separator, so this value must already end
        /// with whatever the path needs.
        /// </summary>
        public static string ServerWeb = Properties.Settings.Default.WebServerIntradayWeb;

        /// <summary>
        /// Returns null if anything throws, such as a connection failure, an HTTP error status or
        /// bad JSON. If the body is empty or is exactly the empty-object text, it returns an
        /// OrderTrack with nothing set. Otherwise it returns the deserialized response.
        /// </summary>
        public static OrderTrack WebConsole_GetOrderTrack(string MarketOrderID, string Stock, string Side, string Price)
        {
            string URLGetOrderTrack = ServerWeb + "OrderTracking2?marketOrderID=" + MarketOrderID;
            // A null or empty MarketOrderID switches to the stock, side and price query, so the ID
            // form is used only when an ID is present.
            if(string.IsNullOrEmpty(MarketOrderID))
                URLGetOrderTrack = ServerWeb + "OrderTracking2?stock=" + Stock + "&side=" + Side + "&price=" + Price + "&n=0&p=0";

            OrderTrack S_OrderTrack = new OrderTrack();
            try
            {
                // The later assignment replaces the earlier one, so Tls12 is what stays in effect.
                // These ServicePointManager settings are process-wide and apply to every later
                // request in the application.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = 9999;
                WebRequest request = WebRequest.Create(URLGetOrderTrack);

                request.Method = "GET";
                using (WebResponse httpResponse = request.GetResponse())
                {
                    using (Stream stream = httpResponse.GetResponseStream())
                    {
                        StreamReader reader = new StreamReader(stream);
                        String Response = reader.ReadToEnd();
                        // Only this exact spacing of an empty object, followed by CRLF, is treated
                        // as empty. Any other empty-object text still goes through the
                        // deserializer.
                        if(!string.IsNullOrEmpty(Response) && Response != "{  }\r\n")
                        {
                            Response = Response.Replace("\r\n", "");
                            S_OrderTrack = Newtonsoft.Json.JsonConvert.DeserializeObject<OrderTrack>(Response);
                        }
                        reader.Close();
                        stream.Close();
                        httpResponse.Close();
                        return S_OrderTrack;
                    }

                    
                }
            }
            catch
            {

            }
            return null;
        }
        /// <summary>
        /// Runs one HTTP request off the calling thread and delivers the body to a callback as T.
        /// Each instance keeps a single callback and result mode. A second start on the same
        /// instance before the first finishes replaces them, so both completions use the newer
        /// settings.
        /// </summary>
        public class HttpWebRequestState<T>
        {
            public delegate void CallbackResult(T result);
            /// <summary>
            /// Assigned inside the worker, so it stays null until the background work starts and
            /// then refers to this instance's most recent request.
            /// </summary>
            public HttpWebRequest Request;
            CallbackResult cbResult;
            bool isJsonResult = false;
            /// <summary>
            /// Creates a BackgroundWorker whose DoWork builds the request, writes the payload only
            /// for POST, and stores the full response text in e.Result. The catch here covers only
            /// setup errors. Exceptions thrown inside DoWork are captured by the worker and surface
            /// in the completion handler instead.
            /// </summary>
            private void startRequest(String url, CallbackResult cb, String methode, String payload, String contentType)
            {
                if (string.IsNullOrEmpty(payload))
                    payload = "";
                if (string.IsNullOrEmpty(contentType))
                    contentType = "text/plain";
                try
                {
                    this.cbResult = cb;

                    BackgroundWorker worker = new BackgroundWorker();
                    worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
                    worker.DoWork += (sender, e) =>
                    {
                        this.Request = (HttpWebRequest)WebRequest.Create(url);
                        this.Request.ContentType =  contentType;
                        this.Request.Method = methode;

                        // The comparison is case-sensitive, so "post" sends no body. Other methods
                        // ignore the payload entirely.
                        if (methode == "POST")
                        {
                            using (StreamWriter streamWriter = new StreamWriter(Request.GetRequestStream()))
                            {
                                streamWriter.Write(payload);
                            }
                        }
                        WebResponse httpResponse = Request.GetResponse();
                        using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                        {
                            String result = streamReader.ReadToEnd();
                            e.Result = result;
                        }
                        httpResponse.Close();
                    };
                    // Returns at once. The callback fires later from Worker_RunWorkerCompleted,
                    // which BackgroundWorker raises on the synchronization context that was
                    // current here, such as a form's UI thread.
                    worker.RunWorkerAsync(5000);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[IntrD] startRequest Exception " + ex.Message);
                    Console.WriteLine(ex.StackTrace);
                }
                return;
            }
            
            /// <summary>
            /// Plain mode: the callback fires only when T is string.
            /// </summary>
            public void StartRequestPlain(String url, CallbackResult cb, String methode, String payload)
            {
                if (string.IsNullOrEmpty(payload))
                    payload = "";
                this.isJsonResult = false;
                this.startRequest(url, cb, methode, payload, "text/plain");
            }
            /// <summary>
            /// JSON mode: an empty payload is sent as an empty object, and the body is deserialized
            /// to T, so T must match the response shape.
            /// </summary>
            public void StartRequestJson(String url, CallbackResult cb, String methode, String payload)
            {
                if (string.IsNullOrEmpty(payload))
                    payload = "{}";
                this.isJsonResult = true;
                this.startRequest(url, cb, methode, payload, "application/json");
            }

            /// <summary>
            /// If DoWork threw, reading e.Result throws, so control lands in the catch and the
            /// callback is skipped. Exceptions thrown by the callback itself are also caught and
            /// logged here. In plain mode with a T other than string, nothing is delivered.
            /// </summary>
            void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                try
                {
                    if (this.isJsonResult)
                    {
                        this.cbResult(Newtonsoft.Json.JsonConvert.DeserializeObject<T>((string)e.Result));
                    }
                    else
                    {
                        if (typeof(T) == typeof(String))
                        {

                            T o = (T)Convert.ChangeType(e.Result, typeof(T));
                            this.cbResult(o);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[IntrD] RunWorker Completion Exception " + ex.Message);
                    Console.WriteLine(ex.StackTrace);
                }
            }
        }

        public class RegionalCurrency
        {
            public string Code { get; set; }

            public string Name { get; set; }

            public double Open { get; set; }

            public double High { get; set; }

            public double Low { get; set; }

            public double Close { get; set; }

            public double Change { get; set; }

            public double PercentageChange { get; set; }

            public string Type { get; set; }
        }

        public class TradeData
        {
            public string StockId { get; set; }

            public string BoardId { get; set; }

            public string TradeTime { get; set; }

            public long TradeNumber { get; set; }

            public double Price { get; set; }

            public double Volume { get; set; }

            public string Buyer { get; set; }

            public string Seller { get; set; }

            public string BuyerType { get; set; }

            public string SellerType { get; set; }

            public long BuyerOrderNumber { get; set; }

            public long SellerOrderNumber { get; set; }

            public double Change { get; set; }

            public double Average { get; set; }

            public double Lot { get; set; }

            public int Version { get; set; }

            public double Close { get; set; }
        }

        /// <summary>
        /// Frequency, Volume and Value are recomputed from the buy and sell fields on every read.
        /// Their setters discard whatever is assigned, so a deserializer or caller can write to
        /// them with no effect.
        /// </summary>
        public class TradeSummary
        {
            public string Stamp { get; set; }
            public string BrokerCode { get;set;}
            public string SecurityCode { get; set; }
            public int BuyFrequency { get; set; }
            public double BuyVolume { get; set; }
            public double BuyValue { get; set; }
            public double BuyAverage { get; set; }
            public int SellFrequency { get; set; }
            public double SellVolume { get; set; }
            public double SellValue { get; set; }
            public double SellAverage { get; set; }
            public double NetVolume { get; set; }
            public double NetValue { get; set; }
            public double NetAverage { get; set; }
            public string Type { get; set; }
            public string BuyBoard { get; set; }
            public string SellBoard { get; set; }

            public double Frequency
            {
                get { return this.BuyFrequency + this.SellFrequency; }
                set
                {
                }
            }
            public double Volume
            {
                get { return this.BuyVolume + this.SellVolume; }
                set
                {
                }
            }
            public double Value
            {
                get { return this.BuyValue + this.SellValue; }
                set
                {
                }
            }
            public double BuyLot { get; set; }
            public double SellLot { get; set; }
            public double NetLot { get; set; }
            /// <summary>
            /// Divides combined value by combined volume. For example, BuyValue 1000 plus SellValue
            /// 500, over BuyVolume 10 plus SellVolume 5, gives 1500 / 15 = 100. A zero or negative
            /// combined volume returns 0 instead of dividing.
            /// </summary>
            public double Average
            {
                get
                {
                    if (this.Volume <= 0)
                        return 0;

                    return this.Value / this.Volume;
                }
            }
            /// <summary>
            /// Returns SecurityCode when it has text, otherwise BrokerCode, so one property labels
            /// the row whichever of the two is filled.
            /// </summary>
            public string Code
            {
                get
                {
                    return string.IsNullOrEmpty(SecurityCode) ? BrokerCode : SecurityCode;
                }
            }

        }

        public class MarketOrder
        {
            public string OrderNumber { get; set; }

            public string OrderTime { get; set; }

            public string StockCode { get; set; }

            public string Board { get; set; }

            public double Price { get; set; }

            public double Volume { get; set; }

            public double Change { get; set; }

            public double ChangePercentage { get; set; }

            public string Brokercode { get; set; }

            public string InvestorType { get; set; }

            public string OrderVerb { get; set; }

            public double Close { get; set; }
        }

        public class MarketSummary
        {
            public string BoardCode { get; set; }

            public string BoardName { get; set; }

            public double Frequency { get; set; }

            public double Volume { get; set; }

            public double Value { get; set; }
        }

        public class Ohlc
        {
            public DateTime Stamp { get; set; }

            public string StockCode { get; set; }

            public double Open { get; set; }

            public double High { get; set; }

            public double Low { get; set; }

            public double Close { get; set; }

            public double Volume { get; set; }

            public double Value { get; set; }

            public double Frequency { get; set; }
        }

        public class MinuteOHLC
        {
            public int AtHour { get; set; }

            public int AtMinute { get; set; }

            public double Open { get; set; }

            public double High { get; set; }

            public double Low { get; set; }

            public double Close { get; set; }

            public double Vol { get; set; }

            public double Freq { get; set; }

            public double Val { get; set; }
        }

        /// <summary>
        /// Volume is stored on its own and is not tied to the buy and sell fields. Lot, BuyLot and
        /// SellLot read straight from BuyVolume and SellVolume.
        /// </summary>
        public class TotalTradeAtPrice
        {
            public double Price { get; set; }
            public double BuyFrequency { get; set; }
            public double BuyVolume { get; set; }
            public double BuyValue { get; set; }
            public double SellFrequency { get; set; }
            public double SellVolume { get; set; }
            public double SellValue { get; set; }
            public double Volume { get; set; }

            public double Frequency
            {
                get { return BuyFrequency + SellFrequency; }
            }
            public double Value
            {
                get { return BuyValue + SellValue; }
            }
            public string Color { get; set; }
            /// <summary>
            /// Gives "B" when buy volume exceeds sell volume and "S" when it is lower. Equal
            /// volumes, for example 300 and 300, give an empty string.
            /// </summary>
            public string NetBS { 
                get {
                    string Result = "";
                    if (BuyVolume - SellVolume > 0)
                        Result = "B";
                    else if (BuyVolume - SellVolume < 0)
                        Result = "S";
                    return Result;
                } 
            }

            public double Lot
            {
                get
                {
                    return this.BuyVolume + this.SellVolume;
                }
            }
            public double BuyLot
            {
                get
                {
                    return this.BuyVolume;
                }
            }
            public double SellLot
            {
                get
                {
                    return this.SellVolume;
                }
            }


            public double Close { get; set; }
            public double version { get; set; }

        }
        /// <summary>
        /// Holds the OrderTracking2 response. data holds one ListOrder per tracked order and is
        /// null when the response omits it.
        /// </summary>
        public class OrderTrack
        {
            public string stockID { get; set; }
            public string side { get; set; }
            public double price { get; set; }
            public List<ListOrder> data { get; set; }
            public double cumVol { get; set; }
            public double cumVal { get; set; }
            public double cumOrds { get; set; }

        }
        public class ListOrder
        {
            public string orderID { get; set; }
            public double volume { get; set; }
            public double outstanding { get; set; }
            public double index { get; set; }
            public string orderTime { get; set; }
            public string investorType { get; set; }
            public string linkedOrderNumber { get; set; }
        }
    }
}
