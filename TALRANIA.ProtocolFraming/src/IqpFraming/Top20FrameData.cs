using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.IqpFraming
{
	/// <summary>
	/// Defines the object structure for the Iqp framing Tops20
	/// </summary>
	public class Top20FrameData : IFramingData
	{
		/// <summary>
		/// The same header is shared with RequestTop20FrameData. The two frames differ only by
		/// whether a field separator follows the type.
		/// </summary>
		public const string Header = "IQP|4";

		/// <summary>
		/// There is no constructor, so every field is null until Clear runs or a value is set.
		/// IqpFramingTop20 calls Clear in ResetStateMachine before parsing.
		/// </summary>
		private string _Top20Type;
		private string _Top20Status;
		private string _Top1;
		private string _Top2;
		private string _Top3;
		private string _Top4;
		private string _Top5;
		private string _Top6;
		private string _Top7;
		private string _Top8;
		private string _Top9;
		private string _Top10;
		private string _Top11;
		private string _Top12;
		private string _Top13;
		private string _Top14;
		private string _Top15;
		private string _Top16;
		private string _Top17;
		private string _Top18;
		private string _Top19;
		private string _Top20;

		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top20Type
		/// </summary>
		public string Top20Type
		{
			get
			{
				return _Top20Type;
			}
			set
			{
				_Top20Type = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top20Status
		/// </summary>
		public string Top20Status
		{
			get
			{
				return _Top20Status;
			}
			set
			{
				_Top20Status = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top1
		/// </summary>
		public string Top1
		{
			get
			{
				return _Top1;
			}
			set
			{
				_Top1 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top2
		/// </summary>
		public string Top2
		{
			get
			{
				return _Top2;
			}
			set
			{
				_Top2 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top3
		/// </summary>
		public string Top3
		{
			get
			{
				return _Top3;
			}
			set
			{
				_Top3 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top4
		/// </summary>
		public string Top4
		{
			get
			{
				return _Top4;
			}
			set
			{
				_Top4 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top5
		/// </summary>
		public string Top5
		{
			get
			{
				return _Top5;
			}
			set
			{
				_Top5 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top6
		/// </summary>
		public string Top6
		{
			get
			{
				return _Top6;
			}
			set
			{
				_Top6 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top7
		/// </summary>
		public string Top7
		{
			get
			{
				return _Top7;
			}
			set
			{
				_Top7 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top8
		/// </summary>
		public string Top8
		{
			get
			{
				return _Top8;
			}
			set
			{
				_Top8 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top9
		/// </summary>
		public string Top9
		{
			get
			{
				return _Top9;
			}
			set
			{
				_Top9 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top10
		/// </summary>
		public string Top10
		{
			get
			{
				return _Top10;
			}
			set
			{
				_Top10 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top11
		/// </summary>
		public string Top11
		{
			get
			{
				return _Top11;
			}
			set
			{
				_Top11 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top12
		/// </summary>
		public string Top12
		{
			get
			{
				return _Top12;
			}
			set
			{
				_Top12 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top13
		/// </summary>
		public string Top13
		{
			get
			{
				return _Top13;
			}
			set
			{
				_Top13 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top14
		/// </summary>
		public string Top14
		{
			get
			{
				return _Top14;
			}
			set
			{
				_Top14 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top15
		/// </summary>
		public string Top15
		{
			get
			{
				return _Top15;
			}
			set
			{
				_Top15 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top16
		/// </summary>
		public string Top16
		{
			get
			{
				return _Top16;
			}
			set
			{
				_Top16 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top17
		/// </summary>
		public string Top17
		{
			get
			{
				return _Top17;
			}
			set
			{
				_Top17 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top18
		/// </summary>
		public string Top18
		{
			get
			{
				return _Top18;
			}
			set
			{
				_Top18 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top19
		/// </summary>
		public string Top19
		{
			get
			{
				return _Top19;
			}
			set
			{
				_Top19 = value;
			}
		}
		/// <summary>	
		/// Gets or sets the Cylavan framing Tops20 Top20
		/// </summary>
		public string Top20
		{
			get
			{
				return _Top20;
			}
			set
			{
				_Top20 = value;
			}
		}
		/// <summary>
		/// One array is reused across reads to avoid reallocating on every call.
		/// </summary>
		private string[] _fulltop20;
		/// <summary>
		/// Gets all twenty top entries in order.
		/// </summary>
		/// <value>The full top20.</value>
		public Collection<string> FullTop20
		{
			get
			{
				// The array is allocated once, on first read, and then refilled on every read so
				// that it reflects the current Top1..Top20 values.
				if (_fulltop20 == null)
					_fulltop20 = new string[20];
				// Index n holds Top(n+1). For example, index 0 is Top1 and index 19 is Top20,
				// giving always exactly 20 entries.
				_fulltop20[0] = this.Top1;
				_fulltop20[1] = this.Top2;
				_fulltop20[2] = this.Top3;
				_fulltop20[3] = this.Top4;
				_fulltop20[4] = this.Top5;
				_fulltop20[5] = this.Top6;
				_fulltop20[6] = this.Top7;
				_fulltop20[7] = this.Top8;
				_fulltop20[8] = this.Top9;
				_fulltop20[9] = this.Top10;
				_fulltop20[10] = this.Top11;
				_fulltop20[11] = this.Top12;
				_fulltop20[12] = this.Top13;
				_fulltop20[13] = this.Top14;
				_fulltop20[14] = this.Top15;
				_fulltop20[15] = this.Top16;
				_fulltop20[16] = this.Top17;
				_fulltop20[17] = this.Top18;
				_fulltop20[18] = this.Top19;
				_fulltop20[19] = this.Top20;
				// Collection<string> wraps the array without copying it. A collection returned
				// earlier therefore changes when FullTop20 is read again, and writes through it
				// land in the shared array.
				return new Collection<string>(_fulltop20);
			}
		}

		/// <summary>
		/// Clears all the data in the Iqp framing Top20 frame
		/// </summary>
		public void Clear()
		{
			// Everything is set to empty rather than null, so ProcessStream's += appends start
			// from nothing and CreateFrame writes empty fields.
			Top20Type = "";
			Top20Status = "";
			Top1 = "";
			Top2 = "";
			Top3 = "";
			Top4 = "";
			Top5 = "";
			Top6 = "";
			Top7 = "";
			Top8 = "";
			Top9 = "";
			Top10 = "";
			Top11 = "";
			Top12 = "";
			Top13 = "";
			Top14 = "";
			Top15 = "";
			Top16 = "";
			Top17 = "";
			Top18 = "";
			Top19 = "";
			Top20 = "";
		}

		/// <summary>
		/// Clones the Iqp framing Top20 frame data into a new instance
		/// </summary>
		public Top20FrameData Clone()
		{
			// All members are strings, so this copy is independent of the parser's buffer, which
			// is cleared in place after each frame.
			return new Top20FrameData()
			{
				Top20Type = this.Top20Type,
				Top20Status = this.Top20Status,
				Top1 = this.Top1,
				Top2 = this.Top2,
				Top3 = this.Top3,
				Top4 = this.Top4,
				Top5 = this.Top5,
				Top6 = this.Top6,
				Top7 = this.Top7,
				Top8 = this.Top8,
				Top9 = this.Top9,
				Top10 = this.Top10,
				Top11 = this.Top11,
				Top12 = this.Top12,
				Top13 = this.Top13,
				Top14 = this.Top14,
				Top15 = this.Top15,
				Top16 = this.Top16,
				Top17 = this.Top17,
				Top18 = this.Top18,
				Top19 = this.Top19,
				Top20 = this.Top20
			};
		}
	}
}
