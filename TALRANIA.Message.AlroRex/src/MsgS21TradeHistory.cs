using GALRIVIO.SystemFramework;

namespace TALRANIA.Message.AlroRex
{
	/// <summary>
	/// Trade history message category
	/// </summary>
	public class MsgS21TradeHistory : AllMessage
	{
		#region Constant
		/// <summary>
		/// Message name
		/// </summary>
		public new const string MsgName = "Message_S21TradeHistory.MsgS21TradeHistory";

		/// <summary>
		/// Message category
		/// </summary>
		public new const string MsgCategory = "Message_S21TradeHistory";

		/// <summary>
		/// Message code
		/// </summary>
		public new const int MsgCode = 0x700;
		#endregion

		#region Operation and storage
		/// <summary>
		/// Message initialization
		/// </summary>
		/// <param name="msgCode">Message code</param>
		/// <param name="msgName">Message name</param>
		/// <param name="msgType">Message type</param>
		public MsgS21TradeHistory(int msgCode, string msgName, System.Type msgType) : base(msgCode, msgName, MsgCategory, msgType)
		{
		}

		/// <summary>
		/// Message name
		/// </summary>
		public override string Name
		{
			get
			{
				// Returns the constant of this class; the subclasses hide MsgName with new and
				// override Name, so a reference typed as the base still reports the subclass's
				// name.
				return MsgName;
			}
		}

		/// <summary>
		/// Message category
		/// </summary>
		public override string Category
		{
			get
			{
				return MsgCategory;
			}
		}

		/// <summary>
		/// Message code
		/// </summary>
		public override int Code
		{
			get
			{
				// Subclasses override Code the same way, so the virtual property, not the MsgCode
				// constant read through a base-typed reference, gives the real code.
				return MsgCode;
			}
		}
		#endregion
	}

	/// <summary>
	/// Frame for exchanging data of trade in between server and client
	/// </summary>
	public class MsgS21TradeDataFrame : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// Message name
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21TradeDataFrame";

		/// <summary>
		/// Message code
		/// </summary>
		public new const int MsgCode = 0x701;
		#endregion

		#region Operation and storage
		/// <summary>
		/// Message initialization
		/// </summary>
		public MsgS21TradeDataFrame() : base(MsgCode, MsgName, typeof(MsgS21TradeDataFrame))
		{
			// The order of these SetParam calls fixes each field's index in _Params; every
			// property below reads a fixed index, so inserting, removing or reordering a call here
			// shifts the data under every later property.
			SetParam("AveragePrice", "");
			SetParam("Buyer", "");
			SetParam("BuyerType", "");
			SetParam("Change", "");
			// Date and Time are kept as two string fields here, while MsgS21IntradayTradeListData
			// carries a single DateTime Stamp.
			SetParam("Date", "");
			SetParam("Price", "");
			SetParam("Seller", "");
			SetParam("SellerType", "");
			SetParam("Time", "");
			SetParam("TradeCommand", "");
			SetParam("TradeNumber", "");
			SetParam("Volume", "");
			SetParam("StockId", "");
			SetParam("Status", "");
		}

		/// <summary>
		/// Message name
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// Message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// Average price so far
		/// </summary>
		public string AveragePrice
		{
			// Index 0 matches the first SetParam call above; each getter casts to string, so
			// storing any other type through a path that bypasses these setters makes the cast
			// throw InvalidCastException.
			get { return (string)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// Broker buy a share
		/// </summary>
		public string Buyer
		{
			get { return (string)_Params[1]; }
			set { _Params[1] = value; }
		}

		/// <summary>
		/// The classification of broker buy a stock
		/// </summary>
		public string BuyerType
		{
			get { return (string)_Params[2]; }
			set { _Params[2] = value; }
		}

		/// <summary>
		/// Percentage changed
		/// </summary>
		public string Change
		{
			get { return (string)_Params[3]; }
			set { _Params[3] = value; }
		}

		/// <summary>
		/// Date
		/// </summary>
		public string Date
		{
			get { return (string)_Params[4]; }
			set { _Params[4] = value; }
		}

		/// <summary>
		///Transaction price of a share
		/// </summary>
		public string Price
		{
			get { return (string)_Params[5]; }
			set { _Params[5] = value; }
		}

		/// <summary>
		/// Broker selling a share
		/// </summary>
		public string Seller
		{
			get { return (string)_Params[6]; }
			set { _Params[6] = value; }
		}

		/// <summary>
		/// The classification of broker selling a share
		/// </summary>
		public string SellerType
		{
			get { return (string)_Params[7]; }
			set { _Params[7] = value; }
		}

		/// <summary>
		/// Some time of the day transaction
		/// </summary>
		public string Time
		{
			get { return (string)_Params[8]; }
			set { _Params[8] = value; }
		}

		/// <summary>
		/// Transaction process
		/// </summary>
		public string TradeCommand
		{
			get { return (string)_Params[9]; }
			set { _Params[9] = value; }
		}

		/// <summary>
		/// Transaction process Serial number
		/// </summary>
		public string TradeNumber
		{
			get { return (string)_Params[10]; }
			set { _Params[10] = value; }
		}

		/// <summary>
		///Transaction volume of a share
		/// </summary>
		public string Volume
		{
			get { return (string)_Params[11]; }
			set { _Params[11] = value; }
		}

		/// <summary>
		/// Stock code ID
		/// </summary>
		public string StockId
		{
			get { return (string)_Params[12]; }
			set { _Params[12] = value; }
		}

		/// <summary>
		/// Operation Status
		/// </summary>
		public string Status
		{
			get { return (string)_Params[13]; }
			set { _Params[13] = value; }
		}
		#endregion
	}

	/// <summary>
	/// Category Request List
	/// </summary>
	public class MsgS21IntradayRequestTradeList : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// Message name
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21IntradayRequestTradeList";

		/// <summary>
		/// Message code
		/// </summary>
		public new const int MsgCode = 0x702;
		#endregion

		#region Operation and storage
		/// <summary>
		/// Message initialization
		/// </summary>
		public MsgS21IntradayRequestTradeList() : base(MsgCode, MsgName, typeof(MsgS21IntradayRequestTradeList))
		{
			// These calls fix the _Params indexes used below: StockId 0, Seller 1, Buyer 2,
			// DateFirst 3, DateLast 4, QueryId 5.
			SetParam("StockId", "");
			SetParam("Seller", "");
			SetParam("Buyer", "");
			// Both dates default to the time of construction, read separately, so DateLast can be
			// a few ticks later than DateFirst; set both explicitly to query a range.
			SetParam("DateFirst", System.DateTime.Now);
			SetParam("DateLast", System.DateTime.Now);
			// The cast to long matters: the QueryId getter unboxes with (long), and a boxed int
			// stored here would make that unbox throw InvalidCastException.
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// Message name
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// Message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// Stock code ID
		/// </summary>
		public string StockId
		{
			get { return (string)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// Select the seller menu
		/// </summary>
		public string Seller
		{
			get { return (string)_Params[1]; }
			set { _Params[1] = value; }
		}

		/// <summary>
		/// Select the buyer menu
		/// </summary>
		public string Buyer
		{
			get { return (string)_Params[2]; }
			set { _Params[2] = value; }
		}

		/// <summary>
		/// Sale of securities transactions started a date
		/// </summary>
		public System.DateTime DateFirst
		{
			// A non-DateTime value stored at index 3 would make this unbox throw
			// InvalidCastException.
			get { return (System.DateTime)_Params[3]; }
			set { _Params[3] = value; }
		}

		/// <summary>
		/// A sale of securities transactions on a date
		/// </summary>
		public System.DateTime DateLast
		{
			get { return (System.DateTime)_Params[4]; }
			set { _Params[4] = value; }
		}

		/// <summary>
		/// Request ID inquiry
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[5]; }
			set { _Params[5] = value; }
		}
		#endregion
	}

	/// <summary>
	/// Category sales securities transaction history inquiries
	/// </summary>
	public class MsgS21HistoryRequestTradeHistory : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// Message name
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21HistoryRequestTradeHistory";

		/// <summary>
		/// Message code
		/// </summary>
		public new const int MsgCode = 0x703;
		#endregion

		#region Operation and storage
		/// <summary>
		/// Message initialization
		/// </summary>
		public MsgS21HistoryRequestTradeHistory() : base(MsgCode, MsgName, typeof(MsgS21HistoryRequestTradeHistory))
		{
			// These calls fix the _Params indexes used below: StockId 0, Broker 1, DateFirst 2,
			// DateLast 3, QueryId 4. The layout differs from the intraday list request, so the
			// indexes cannot be shared between the two classes.
			SetParam("StockId", "");
			SetParam("Broker", "");
			SetParam("DateFirst", System.DateTime.Now);
			SetParam("DateLast", System.DateTime.Now);
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// Message name
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// Message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// Stock code ID
		/// </summary>
		public string StockId
		{
			get { return (string)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// Choose the broker menu
		/// </summary>
		public string Broker
		{
			get { return (string)_Params[1]; }
			set { _Params[1] = value; }
		}

		/// <summary>
		/// Trading Stock Exchange started a date
		/// </summary>
		public System.DateTime DateFirst
		{
			get { return (System.DateTime)_Params[2]; }
			set { _Params[2] = value; }
		}

		/// <summary>
		/// A date until securities inquiries
		/// </summary>
		public System.DateTime DateLast
		{
			get { return (System.DateTime)_Params[3]; }
			set { _Params[3] = value; }
		}

		/// <summary>
		/// Request ID inquiry
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[4]; }
			set { _Params[4] = value; }
		}
		#endregion
	}

	/// <summary>
	/// Category transaction behavior mapping by time
	/// </summary>
	public class MsgS21IntradayRequestPlotPriceByTime : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// Message name
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21IntradayRequestTradePlotPriceByTime";

		/// <summary>
		/// Message code
		/// </summary>
		public new const int MsgCode = 0x704;
		#endregion

		#region Operation and storage
		/// <summary>
		/// Message initialization
		/// </summary>
		public MsgS21IntradayRequestPlotPriceByTime() : base(MsgCode, MsgName, typeof(MsgS21IntradayRequestPlotPriceByTime))
		{
			// These calls fix the _Params indexes used below: StockId 0, DateFirst 1, DateLast 2,
			// QueryId 3.
			SetParam("StockId", "");
			SetParam("DateFirst", System.DateTime.Now);
			SetParam("DateLast", System.DateTime.Now);
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// Message name
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// Message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// Stock Code
		/// </summary>
		public string StockId
		{
			get { return (string)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// Start date
		/// </summary>
		public System.DateTime DateFirst
		{
			get { return (System.DateTime)_Params[1]; }
			set { _Params[1] = value; }
		}

		/// <summary>
		/// End date
		/// </summary>
		public System.DateTime DateLast
		{
			get { return (System.DateTime)_Params[2]; }
			set { _Params[2] = value; }
		}

		/// <summary>
		/// Request ID inquiry
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[3]; }
			set { _Params[3] = value; }
		}
		#endregion
	}

	/// <summary>
	/// Category transaction behavior drawing prices
	/// </summary>
	public class MsgS21IntradayRequestPlotVolumeByPrice : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// Message name
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21IntradayRequestTradePlotCountByPrice";

		/// <summary>
		/// Message code
		/// </summary>
		public new const int MsgCode = 0x705;
		#endregion

		#region Operation and storage
		/// <summary>
		/// Message initialization
		/// </summary>
		public MsgS21IntradayRequestPlotVolumeByPrice() : base(MsgCode, MsgName, typeof(MsgS21IntradayRequestPlotVolumeByPrice))
		{
			// These calls fix the _Params indexes used below: StockId 0, Date 1, QueryId 2.
			SetParam("StockId", "");
			SetParam("Date", System.DateTime.Now);
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// Message name
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// Message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// Stock Code
		/// </summary>
		public string StockId
		{
			get { return (string)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// Trading days
		/// </summary>
		public System.DateTime Date
		{
			get { return (System.DateTime)_Params[1]; }
			set { _Params[1] = value; }
		}

		/// <summary>
		/// Request ID inquiry
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[2]; }
			set { _Params[2] = value; }
		}
		#endregion
	}

	/// <summary>
	/// Category sales securities transaction records query
	/// </summary>
	public class MsgS21IntradayTradeListData : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// Message name
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21HistoryTradeListData";

		/// <summary>
		/// Message code
		/// </summary>
		public new const int MsgCode = 0x706;
		#endregion

		#region Operation and storage
		/// <summary>
		/// Message initialization
		/// </summary>
		public MsgS21IntradayTradeListData() : base(MsgCode, MsgName, typeof(MsgS21IntradayTradeListData))
		{
			// Every default is boxed as the exact type its getter unboxes to, int, long, string or
			// DateTime; changing a literal here, say 0 to 0L for an int field, makes that getter
			// throw InvalidCastException.
			SetParam("Status", (int)0);
			SetParam("StockCode", "");
			// Defaults to the time the message is built, so an unset Stamp shows when the message
			// was made, not when the trade happened.
			SetParam("Stamp", System.DateTime.Now);
			SetParam("TradeNumber", (int)0);
			SetParam("TradeCommand", (int)0);
			SetParam("Price", (int)0);
			SetParam("Volume", (int)0);
			SetParam("Buyer", "");
			SetParam("BuyerType", (int)0);
			SetParam("Seller", "");
			SetParam("SellerType", (int)0);
			SetParam("Change", (int)0);
			SetParam("AveragePrice", (int)0);
			// RecordNumber and RecordTotal sit at indexes 13 and 14, and QueryId at 15; they are
			// the last three fields, so new fields added after them do not shift them, while
			// fields added before them do.
			SetParam("RecordNumber", (int)0);
			SetParam("RecordTotal", (int)0);
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// Message name
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// Message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// 操作状态
		/// </summary>
		public int Status
		{
			// Unlike MsgS21TradeDataFrame, where every field is a string, this message keeps
			// Status, TradeNumber, Price and the other numeric fields as int, so values copied
			// between the two must be converted.
			get { return (int)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// Stock Code
		/// </summary>
		public string StockCode
		{
			get { return (string)_Params[1]; }
			set { _Params[1] = value; }
		}

		/// <summary>
		/// Transaction time
		/// </summary>
		public System.DateTime Stamp
		{
			get { return (System.DateTime)_Params[2]; }
			set { _Params[2] = value; }
		}

		/// <summary>
		/// 交易流水号
		/// </summary>
		public int TradeNumber
		{
			get { return (int)_Params[3]; }
			set { _Params[3] = value; }
		}

		/// <summary>
		/// 交易流程
		/// </summary>
		public int TradeCommand
		{
			get { return (int)_Params[4]; }
			set { _Params[4] = value; }
		}

		/// <summary>
		/// 成交价
		/// </summary>
		public int Price
		{
			get { return (int)_Params[5]; }
			set { _Params[5] = value; }
		}

		/// <summary>
		/// Transaction volume
		/// </summary>
		public int Volume
		{
			get { return (int)_Params[6]; }
			set { _Params[6] = value; }
		}

		/// <summary>
		/// 买方
		/// </summary>
		public string Buyer
		{
			get { return (string)_Params[7]; }
			set { _Params[7] = value; }
		}

		/// <summary>
		/// Buyer Type
		/// </summary>
		public int BuyerType
		{
			get { return (int)_Params[8]; }
			set { _Params[8] = value; }
		}

		/// <summary>
		/// 卖方
		/// </summary>
		public string Seller
		{
			get { return (string)_Params[9]; }
			set { _Params[9] = value; }
		}

		/// <summary>
		/// Seller Type
		/// </summary>
		public int SellerType
		{
			get { return (int)_Params[10]; }
			set { _Params[10] = value; }
		}

		/// <summary>
		/// 涨幅
		/// </summary>
		public int Change
		{
			get { return (int)_Params[11]; }
			set { _Params[11] = value; }
		}

		/// <summary>
		/// 平均价格
		/// </summary>
		public int AveragePrice
		{
			get { return (int)_Params[12]; }
			set { _Params[12] = value; }
		}

		/// <summary>
		/// Record Index
		/// </summary>
		public int RecordNumber
		{
			get { return (int)_Params[13]; }
			set { _Params[13] = value; }
		}

		/// <summary>
		/// Total Records
		/// </summary>
		public int RecordTotal
		{
			get { return (int)_Params[14]; }
			set { _Params[14] = value; }
		}

		/// <summary>
		/// Sequence
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[15]; }
			set { _Params[15] = value; }
		}
		#endregion
	}

	/// <summary>
	/// Category sales securities transaction records Query
	/// </summary>
	public class MsgS21HistoryTradeHistoryData : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// 消息名
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21HistoryTradeHistoryData";

		/// <summary>
		/// 消息码
		/// </summary>
		public new const int MsgCode = 0x707;
		#endregion

		#region Operation and storage
		/// <summary>
		/// 消息初始化
		/// </summary>
		public MsgS21HistoryTradeHistoryData() : base(MsgCode, MsgName, typeof(MsgS21HistoryTradeHistoryData))
		{
			// BuyValue and SellValue are boxed as long while the Freq and Lot fields are int; each
			// getter below unboxes to exactly that type.
			SetParam("StockCode", "");
			SetParam("Broker", "");
			SetParam("BuyValue", (long)0);
			SetParam("BuyFreq", (int)0);
			SetParam("BuyLot", (int)0);
			SetParam("SellValue", (long)0);
			SetParam("SellFreq", (int)0);
			SetParam("SellLot", (int)0);
			// RecordNumber at index 8 and RecordTotal at index 9 carry the position of this row
			// within a multi-row reply, and QueryId at index 10 is there to pair the reply with
			// its request.
			SetParam("RecordNumber", (int)0);
			SetParam("RecordTotal", (int)0);
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// 消息名
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// Stock Code
		/// </summary>
		public string StockCode
		{
			get { return (string)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// 券商
		/// </summary>
		public string Broker
		{
			get { return (string)_Params[1]; }
			set { _Params[1] = value; }
		}

		/// <summary>
		/// 买入金额
		/// </summary>
		public long BuyValue
		{
			// A value set as int through some other path than this setter would still be stored as
			// a boxed int and make this (long) unbox throw.
			get { return (long)_Params[2]; }
			set { _Params[2] = value; }
		}

		/// <summary>
		/// Buy frequency
		/// </summary>
		public int BuyFreq
		{
			get { return (int)_Params[3]; }
			set { _Params[3] = value; }
		}

		/// <summary>
		/// Buy lots
		/// </summary>
		public int BuyLot
		{
			get { return (int)_Params[4]; }
			set { _Params[4] = value; }
		}

		/// <summary>
		/// 卖出金额
		/// </summary>
		public long SellValue
		{
			get { return (long)_Params[5]; }
			set { _Params[5] = value; }
		}

		/// <summary>
		/// 卖出次数
		/// </summary>
		public int SellFreq
		{
			get { return (int)_Params[6]; }
			set { _Params[6] = value; }
		}

		/// <summary>
		/// 卖出数量
		/// </summary>
		public int SellLot
		{
			get { return (int)_Params[7]; }
			set { _Params[7] = value; }
		}

		/// <summary>
		/// Record Index
		/// </summary>
		public int RecordNumber
		{
			get { return (int)_Params[8]; }
			set { _Params[8] = value; }
		}

		/// <summary>
		/// Total Records
		/// </summary>
		public int RecordTotal
		{
			get { return (int)_Params[9]; }
			set { _Params[9] = value; }
		}

		/// <summary>
		/// Sequence
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[10]; }
			set { _Params[10] = value; }
		}
		#endregion
	}

	/// <summary>
	/// Category查询时间画价格
	/// </summary>
	public class MsgS21IntradayPlotPriceByTimeData : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// 消息名
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21IntradayTradePlotPriceByTimeData";

		/// <summary>
		/// message code
		/// </summary>
		public new const int MsgCode = 0x708;
		#endregion

		#region Operation and storage
		/// <summary>
		/// 消息初始化
		/// </summary>
		public MsgS21IntradayPlotPriceByTimeData() : base(MsgCode, MsgName, typeof(MsgS21IntradayPlotPriceByTimeData))
		{
			// These calls fix the _Params indexes used below: StockId 0, the five lists 1 to 5,
			// QueryId 6.
			SetParam("StockId", "");
			// Each of these lists is a separate instance, so Date, FinalPrice, MinimumPrice,
			// MaximumPrice and Volume can grow independently; nothing here keeps their counts
			// equal, so readers should index them in step only after checking the lengths.
			System.Collections.Generic.List<long> l1 = new System.Collections.Generic.List<long>();
			SetParam("Date", l1);
			System.Collections.Generic.List<long> l2 = new System.Collections.Generic.List<long>();
			SetParam("FinalPrice", l2);
			System.Collections.Generic.List<long> l3 = new System.Collections.Generic.List<long>();
			SetParam("MinimumPrice", l3);
			System.Collections.Generic.List<long> l4 = new System.Collections.Generic.List<long>();
			SetParam("MaximumPrice", l4);
			System.Collections.Generic.List<long> l5 = new System.Collections.Generic.List<long>();
			SetParam("Volume", l5);
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// 消息名
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// 消息码
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// Stock Code
		/// </summary>
		public string StockId
		{
			get { return (string)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// Trading days
		/// </summary>
		public System.Collections.ObjectModel.Collection<long> Date
		{
			// Each read wraps the stored List<long> in a new Collection<long> over the same list,
			// so Add or Clear through it changes the message itself; there is no setter, so fill
			// the list through this wrapper.
			get { return new System.Collections.ObjectModel.Collection<long>((System.Collections.Generic.List<long>)_Params[1]); }
		}

		/// <summary>
		/// 最新价
		/// </summary>
		public System.Collections.ObjectModel.Collection<long> FinalPrice
		{
			get { return new System.Collections.ObjectModel.Collection<long>((System.Collections.Generic.List<long>)_Params[2]); }
		}

		/// <summary>
		/// 最低价
		/// </summary>
		public System.Collections.ObjectModel.Collection<long> MinimumPrice
		{
			get { return new System.Collections.ObjectModel.Collection<long>((System.Collections.Generic.List<long>)_Params[3]); }
		}

		/// <summary>
		/// 最高价
		/// </summary>
		public System.Collections.ObjectModel.Collection<long> MaximumPrice
		{
			get { return new System.Collections.ObjectModel.Collection<long>((System.Collections.Generic.List<long>)_Params[4]); }
		}

		/// <summary>
		/// 交易量
		/// </summary>
		public System.Collections.ObjectModel.Collection<long> Volume
		{
			get { return new System.Collections.ObjectModel.Collection<long>((System.Collections.Generic.List<long>)_Params[5]); }
		}

		/// <summary>
		/// Sequence
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[6]; }
			set { _Params[6] = value; }
		}
		#endregion
	}

	/// <summary>
	/// Category查询价格画成交
	/// </summary>
	public class MsgS21IntradayPlotVolumeByPriceData : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// 消息名
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21IntradayTradePlotCountByPriceData";

		/// <summary>
		/// message code
		/// </summary>
		public new const int MsgCode = 0x709;
		#endregion

		#region Operation and storage
		/// <summary>
		/// 消息初始化
		/// </summary>
		public MsgS21IntradayPlotVolumeByPriceData() : base(MsgCode, MsgName, typeof(MsgS21IntradayPlotVolumeByPriceData))
		{
			// These calls fix the _Params indexes used below: StockId 0, Date 1, Price 2, Volume
			// 3, QueryId 4.
			SetParam("StockId", "");
			SetParam("Date", System.DateTime.Now);
			// Price and Volume are separate lists filled in parallel; nothing in this class keeps
			// their counts equal.
			System.Collections.Generic.List<long> l1 = new System.Collections.Generic.List<long>();
			SetParam("Price", l1);
			System.Collections.Generic.List<long> l2 = new System.Collections.Generic.List<long>();
			SetParam("Volume", l2);
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// 消息名
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// Stock Code
		/// </summary>
		public string StockId
		{
			get { return (string)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// Trading days
		/// </summary>
		public System.DateTime Date
		{
			get { return (System.DateTime)_Params[1]; }
			set { _Params[1] = value; }
		}

		/// <summary>
		/// 价格
		/// </summary>
		public System.Collections.ObjectModel.Collection<long> Price
		{
			// Returns a wrapper over the stored list, not a copy, so items added through it appear
			// in the message.
			get { return new System.Collections.ObjectModel.Collection<long>((System.Collections.Generic.List<long>)_Params[2]); }
		}

		/// <summary>
		/// Transaction volume
		/// </summary>
		public System.Collections.ObjectModel.Collection<long> Volume
		{
			get { return new System.Collections.ObjectModel.Collection<long>((System.Collections.Generic.List<long>)_Params[3]); }
		}

		/// <summary>
		/// Sequence
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[4]; }
			set { _Params[4] = value; }
		}
		#endregion
	}

	/// <summary>
	/// Category两证券交易淨买卖列表
	/// </summary>
	public class MsgS21IntradayRequestNetBuySell : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// 消息名
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21IntradayRequestNetBuySell";

		/// <summary>
		/// message code
		/// </summary>
		public new const int MsgCode = 0x70A;
		#endregion

		#region Operation and storage
		/// <summary>
		/// 消息初始化
		/// </summary>
		public MsgS21IntradayRequestNetBuySell() : base(MsgCode, MsgName, typeof(MsgS21IntradayRequestNetBuySell))
		{
			// These calls fix the _Params indexes used below: StockId 0, BrokerId 1, QueryId 2.
			SetParam("StockId", "");
			SetParam("BrokerId", "");
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// 消息名
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// Stock Code
		/// </summary>
		public string StockId
		{
			get { return (string)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// 券商ID
		/// </summary>
		public string BrokerId
		{
			get { return (string)_Params[1]; }
			set { _Params[1] = value; }
		}

		/// <summary>
		/// Sequence
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[2]; }
			set { _Params[2] = value; }
		}
		#endregion
	}

	/// <summary>
	/// Category两证券交易淨买卖列表Query
	/// </summary>
	public class MsgS21IntradayNetBuySellData : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// 消息名
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21IntradayNetBuySellData";

		/// <summary>
		/// message code
		/// </summary>
		public new const int MsgCode = 0x70B;
		#endregion

		#region Operation and storage
		/// <summary>
		/// 消息初始化
		/// </summary>
		public MsgS21IntradayNetBuySellData() : base(MsgCode, MsgName, typeof(MsgS21IntradayNetBuySellData))
		{
			// This layout matches MsgS21HistoryTradeHistoryData index for index, StockId and
			// BrokerId at 0 and 1, values at 2 to 7, record fields at 8 and 9, QueryId at 10, so
			// the two messages can be filled the same way.
			SetParam("StockId", "");
			SetParam("BrokerId", "");
			SetParam("BuyValue", (long)0);
			SetParam("BuyFreq", (int)0);
			SetParam("BuyLot", (int)0);
			SetParam("SellValue", (long)0);
			SetParam("SellFreq", (int)0);
			SetParam("SellLot", (int)0);
			SetParam("RecordNumber", (int)0);
			SetParam("RecordTotal", (int)0);
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// 消息名
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// 消息码
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// Stock Code
		/// </summary>
		public string StockId
		{
			get { return (string)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// 券商ID
		/// </summary>
		public string BrokerId
		{
			get { return (string)_Params[1]; }
			set { _Params[1] = value; }
		}

		/// <summary>
		/// 买入金额
		/// </summary>
		public long BuyValue
		{
			get { return (long)_Params[2]; }
			set { _Params[2] = value; }
		}

		/// <summary>
		/// Buy frequency
		/// </summary>
		public int BuyFreq
		{
			get { return (int)_Params[3]; }
			set { _Params[3] = value; }
		}

		/// <summary>
		/// Buy lots
		/// </summary>
		public int BuyLot
		{
			get { return (int)_Params[4]; }
			set { _Params[4] = value; }
		}

		/// <summary>
		/// 卖出金额
		/// </summary>
		public long SellValue
		{
			get { return (long)_Params[5]; }
			set { _Params[5] = value; }
		}

		/// <summary>
		/// 卖出次数
		/// </summary>
		public int SellFreq
		{
			get { return (int)_Params[6]; }
			set { _Params[6] = value; }
		}

		/// <summary>
		/// 卖出数量
		/// </summary>
		public int SellLot
		{
			get { return (int)_Params[7]; }
			set { _Params[7] = value; }
		}

		/// <summary>
		/// Record Index
		/// </summary>
		public int RecordNumber
		{
			get { return (int)_Params[8]; }
			set { _Params[8] = value; }
		}

		/// <summary>
		/// Total Records
		/// </summary>
		public int RecordTotal
		{
			get { return (int)_Params[9]; }
			set { _Params[9] = value; }
		}

		/// <summary>
		/// Sequence
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[10]; }
			set { _Params[10] = value; }
		}
		#endregion
	}

	/// <summary>
	/// 排行榜类别请求20数据
	/// </summary>
	public class MsgS21IntradayRequestTop20Stock : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// 消息名
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21IntradayRequestTop20Stock";

		/// <summary>
		/// 消息码
		/// </summary>
		public new const int MsgCode = 0x70C;
		#endregion

		#region Operation and storage
		/// <summary>
		/// 消息初始化
		/// </summary>
		public MsgS21IntradayRequestTop20Stock() : base(MsgCode, MsgName, typeof(MsgS21IntradayRequestTop20Stock))
		{
			// TypeId is boxed as byte, and the getter unboxes with (byte); storing an int literal
			// here without the cast would make that getter throw.
			SetParam("TypeId", (byte)0);
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// 消息名
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// 排行类型
		/// </summary>
		public byte TypeId
		{
			// Unboxing needs the exact stored type, so this works only while index 0 holds a boxed
			// byte.
			get { return (byte)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// Sequence
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[1]; }
			set { _Params[1] = value; }
		}
		#endregion
	}

	/// <summary>
	/// 排行榜类别请求20数据
	/// </summary>
	public class MsgS21IntradayRequestTop20Broker : MsgS21TradeHistory
	{
		#region Constant
		/// <summary>
		/// 消息名
		/// </summary>
		public new const string MsgName = "Message.S21TradeHistory.MsgS21IntradayRequestTop20Broker";

		/// <summary>
		/// 消息码
		/// </summary>
		public new const int MsgCode = 0x70D;
		#endregion

		#region Operation and storage
		/// <summary>
		/// 消息初始化
		/// </summary>
		public MsgS21IntradayRequestTop20Broker() : base(MsgCode, MsgName, typeof(MsgS21IntradayRequestTop20Broker))
		{
			// These calls use the same layout as the top-20 stock request: TypeId 0, QueryId 1.
			SetParam("TypeId", (byte)0);
			SetParam("QueryId", (long)0);
		}

		/// <summary>
		/// 消息名
		/// </summary>
		public override string Name
		{
			get
			{
				return MsgName;
			}
		}

		/// <summary>
		/// message code
		/// </summary>
		public override int Code
		{
			get
			{
				return MsgCode;
			}
		}

		/// <summary>
		/// 排行类型
		/// </summary>
		public byte TypeId
		{
			get { return (byte)_Params[0]; }
			set { _Params[0] = value; }
		}

		/// <summary>
		/// Sequence
		/// </summary>
		public long QueryId
		{
			get { return (long)_Params[1]; }
			set { _Params[1] = value; }
		}
		#endregion
	}
}
