/*
 * Holds the data of a best-quote order-book frame and of a request for one, plus the
 * event-argument types that carry each to OnNewFrame handlers. The frame's entries live in a
 * private list that is reached only through a Collection wrapper, so Clone and Clear work on that
 * list through the property.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    public class BestQuoteOrderBookFrameData : IFramingData
    {
        private string _Status;
        private string _Code;
        private string _OrderBookType;
        /// <summary>
        /// Backing list. The property below hands out a new Collection on each read, but every one
        /// wraps this same list, so Add, Remove and Clear made through it change this list.
        /// </summary>
        private List<OrderBookUnitData> _BestQuoteOrderBookData = new List<OrderBookUnitData>();
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        public string OrderBookType
        {
            get { return _OrderBookType; }
            set { _OrderBookType = value; }
        }
        public Collection<OrderBookUnitData> BestQuoteOrderBookData
        {
            get { return new Collection<OrderBookUnitData>(_BestQuoteOrderBookData); }
        }
        public BestQuoteOrderBookFrameData()
        {
            Status = "";
            Code = "";
            OrderBookType = "";
        }
        public BestQuoteOrderBookFrameData Clone()
        {
            BestQuoteOrderBookFrameData data = new BestQuoteOrderBookFrameData();
            data.Code = this.Code;
            data.Status = this.Status;
            data.OrderBookType = this.OrderBookType;
            // Each entry goes through the OrderBookUnitData copy constructor, so the clone gets
            // its own entry objects instead of sharing this frame's. The Add lands in the clone's
            // private list through its wrapper.
            for (int ctr = 0; ctr < this.BestQuoteOrderBookData.Count; ctr++)
            {
                data.BestQuoteOrderBookData.Add(new OrderBookUnitData(this.BestQuoteOrderBookData[ctr]));
            }

            return data;
        }

        public void Clear()
        {
            Status = "";
            Code = "";
            OrderBookType = "";
            BestQuoteOrderBookData.Clear();
               
        }
    }
    public class RequestBestQuoteOrderBookFrameData : IFramingData
    {
        /// <summary>
        /// Stays null until the setter or Clear runs, because no constructor sets it. Clear sets it
        /// to an empty string.
        /// </summary>
        private string _stock;

        public string StockCode
        {
            get { return _stock; }
            set { _stock = value; }
        }
        public void Clear()
        {
            _stock = "";
        }

        public RequestBestQuoteOrderBookFrameData Clone()
        {
            RequestBestQuoteOrderBookFrameData data = new RequestBestQuoteOrderBookFrameData();
            data._stock = this._stock;
            return data;
        }
    }
    public class BestQuoteOrderBookEventArgs : NewFrameEventArgs
    {
        private BestQuoteOrderBookFrameData _bestqordbook;

        public BestQuoteOrderBookEventArgs(IFramingData data)
            : base(data)
        {
            // The cast throws InvalidCastException for any other non-null IFramingData type, so
            // callers must pass a BestQuoteOrderBookFrameData.
            _bestqordbook = (BestQuoteOrderBookFrameData)data;
        }

        public BestQuoteOrderBookFrameData BestQuoteOrderBookData
        {
            get { return _bestqordbook;}
            set { _bestqordbook = value;}
        }
    }

    public class RequestBestQuoteOrderBookEventArgs : NewFrameEventArgs
    {
        private RequestBestQuoteOrderBookFrameData _requestdata;

        public RequestBestQuoteOrderBookEventArgs(IFramingData data)
            : base(data)
        {
            // The cast throws InvalidCastException unless data is a
            // RequestBestQuoteOrderBookFrameData or null.
            _requestdata = (RequestBestQuoteOrderBookFrameData)data;
        }

        public RequestBestQuoteOrderBookFrameData RequestData
        {
            get{return _requestdata;}
            set{_requestdata = value;}
        }

    }
}
