/*
 * Data holders for order frames. OrderUnitData keeps the eight order fields as text,
 * OrderFrameData adds Status, Code and the "IQP|3" header, and OrderEventArgs hands a frame to
 * OnNewFrame handlers. IqpFramingOrder appends parsed characters into these fields and sends out a
 * Clone, which copies the order fields into a new OrderUnitData.
 */
namespace TALRANIA.ProtocolFraming.IqpFraming
{
    public class OrderUnitData
    {
        private string _Time;
        private string _OrderCommand;
        private string _OrderNumber;
        private string _Price;
        private string _Volume;
        private string _Broker;
        private string _Balance;
        private string _Investor;

        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        public string OrderCommand
        {
            get { return _OrderCommand; }
            set { _OrderCommand = value; }
        }

        public string OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }

        public string Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        public string Volume
        {
            get { return _Volume; }
            set { _Volume = value; }
        }

        public string Broker
        {
            get { return _Broker; }
            set { _Broker = value; }
        }       

        public string Balance
        {
            get { return _Balance; }
            set { _Balance = value; }
        }

        public string Investor
        {
            get { return _Investor; }
            set { _Investor = value; }
        }
        /// <summary>
        /// Copies field by field. The strings are immutable, so sharing them between the source and
        /// the copy has no side effects.
        /// </summary>
        public OrderUnitData(OrderUnitData source)
        {
            Time = source.Time;
            OrderCommand = source.OrderCommand;
            OrderNumber = source.OrderNumber;
            Price = source.Price;
            Volume = source.Volume;
            Broker = source.Broker;
            Balance = source.Balance;
            Investor = source.Investor;
        }

        /// <summary>
        /// Leaves every field null. The parser's appends still work, because C# string
        /// concatenation treats null as empty.
        /// </summary>
        public OrderUnitData()
        {

        }
        
    }

    public class OrderFrameData : IFramingData
    {
        public const string Header = "IQP|3";

        private string _Status;
        private string _Code;
        /// <summary>
        /// Created once per frame object. Clear blanks this instance in place, while the OrderData
        /// setter can swap in a different one.
        /// </summary>
        private OrderUnitData _OrderData = new OrderUnitData();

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

        public OrderUnitData OrderData
        {
            get { return _OrderData; }
            set { _OrderData = value; }
        }

        /// <summary>
        /// Sets every field to an empty string rather than null, so each frame starts from the same
        /// blank state the parser appends to.
        /// </summary>
        public void Clear()
        {
            Status = "";
            Code = "";
            OrderData.Time = "";
            OrderData.OrderCommand = "";
            OrderData.OrderNumber = "";
            OrderData.Price = "";
            OrderData.Volume = "";
            OrderData.Broker = "";
            OrderData.Balance = "";
            OrderData.Investor = "";

        }

        public OrderFrameData Clone()
        {
            OrderFrameData order = new OrderFrameData();
            order.Status = this.Status;
            order.Code = this.Code;
            // Uses a new OrderUnitData, so the clone and the source never share the order-fields
            // object, and a later Clear on one leaves the other intact.
            order.OrderData = new OrderUnitData(this.OrderData);

            return order;
        }

    }

    public class OrderEventArgs : NewFrameEventArgs
    {
        private OrderFrameData _order;

        public OrderEventArgs(IFramingData data)
            : base(data)
        {
            // The cast throws InvalidCastException for any other non-null IFramingData type.
            _order = (OrderFrameData)data;
        }

        public OrderFrameData OrderData
        {
            get { return _order; }
            set { _order = value; }
        }
    }
}
