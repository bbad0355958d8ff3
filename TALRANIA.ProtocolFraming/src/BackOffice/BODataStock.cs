/*
 * Holds a nineteen-field stock record as a BackOfficeData message with packet type 0x14, the
 * decimal string "20", and sequence number "0". Prices, percentages, lot size and status flags are
 * all strings passed straight to and from fixed indices of the inherited Fields collection. The
 * parameterless constructor creates the nineteen slots the properties expect.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BODataStock : BackOfficeData
    {
        /// <summary>
        /// Sets only the sequence number and packet type after the base constructor; Fields gains
        /// no entries here.
        /// </summary>
        public BODataStock(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x14, CultureInfo.InvariantCulture);

        }
        
        public BODataStock() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x14, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// Nineteen entries cover indices 0 to 18; UserId at 18 is the highest.
			for(int i = 0; i < 19; i++)
			{
				c.Add("");
			}
        }
		
        //MappingField[0]
        public string Instruction
        {
            get 
            {
                return Fields[0];
            }
            set
            {
                Fields[0] = value;
            }
        }
		
        //MappingField[1]
        public string StockId
        {
            get 
            {
                return Fields[1];
            }
            set
            {
                Fields[1] = value;
            }
        }
		
        //MappingField[2]
        public string StockName
        {
            get 
            {
                return Fields[2];
            }
            set
            {
                Fields[2] = value;
            }
        }
		
        //MappingField[3]
        public string Isin
        {
            // Isin and SecurityId (3 and 4) are separate slots beside StockId; none of them is
            // derived from another here.
            get 
            {
                return Fields[3];
            }
            set
            {
                Fields[3] = value;
            }
        }
		
        //MappingField[4]
        public string SecurityId
        {
            get 
            {
                return Fields[4];
            }
            set
            {
                Fields[4] = value;
            }
        }
		
        //MappingField[5]
        public string SectorCode
        {
            get 
            {
                return Fields[5];
            }
            set
            {
                Fields[5] = value;
            }
        }
		
        //MappingField[6]
        public string StockType
        {
            // StockType and Scriptless at 6 and 7 are passed through without checking against
            // fixed values.
            get 
            {
                return Fields[6];
            }
            set
            {
                Fields[6] = value;
            }
        }
		
        //MappingField[7]
        public string Scriptless
        {
            get 
            {
                return Fields[7];
            }
            set
            {
                Fields[7] = value;
            }
        }
		
        //MappingField[8]
        public string LngLotSize
        {
            // A size held as text; a lot of 100 is stored as "100", and parsing is left to the
            // caller.
            get 
            {
                return Fields[8];
            }
            set
            {
                Fields[8] = value;
            }
        }
		
        //MappingField[9]
        public string MinimumStep
        {
            // Also text, so a decimal step is kept exactly as written, with no culture-specific
            // parsing that could change its separator.
            get 
            {
                return Fields[9];
            }
            set
            {
                Fields[9] = value;
            }
        }
		
        //MappingField[10]
        public string HaircutPercent
        {
            // HaircutPercent and LiquidityPercent (10 and 11) are percentages kept as strings; no
            // 0 to 100 range is enforced.
            get 
            {
                return Fields[10];
            }
            set
            {
                Fields[10] = value;
            }
        }
		
        //MappingField[11]
        public string LiquidityPercent
        {
            get 
            {
                return Fields[11];
            }
            set
            {
                Fields[11] = value;
            }
        }
		
        //MappingField[12]
        public string ClosePrice
        {
            // ClosePrice and BestBidPrice at 12 and 13 are independent values; setting one does
            // not update the other.
            get 
            {
                return Fields[12];
            }
            set
            {
                Fields[12] = value;
            }
        }
		
        //MappingField[13]
        public string BestBidPrice
        {
            get 
            {
                return Fields[13];
            }
            set
            {
                Fields[13] = value;
            }
        }
		
        //MappingField[14]
        public string Suspend
        {
            // Suspend, Margin, ShortSell and Void (14 to 17) are separate text flags, so a stock
            // can be flagged in any combination.
            get 
            {
                return Fields[14];
            }
            set
            {
                Fields[14] = value;
            }
        }
		
        //MappingField[15]
        public string Margin
        {
            get 
            {
                return Fields[15];
            }
            set
            {
                Fields[15] = value;
            }
        }
		
        //MappingField[16]
        public string ShortSell
        {
            get 
            {
                return Fields[16];
            }
            set
            {
                Fields[16] = value;
            }
        }
		
        //MappingField[17]
        public string Void
        {
            // Void with a capital letter is an ordinary identifier, distinct from the void
            // keyword.
            get 
            {
                return Fields[17];
            }
            set
            {
                Fields[17] = value;
            }
        }
		
        //MappingField[18]
        public string UserId
        {
            get 
            {
                return Fields[18];
            }
            set
            {
                // Replaces slot 18 in place; the collection's size stays the same.
                Fields[18] = value;
            }
        }

    }
}
