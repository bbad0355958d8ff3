/*
 * Describes a market's session times as a sixteen-field BackOfficeData message with packet type
 * 0x11, written as "17", and sequence number "0". Opening and closing times, Friday variants and
 * auto-send flags are all strings in fixed indices of Fields, read and written without parsing.
 * The parameterless constructor creates the sixteen slots; the constructor taking a source adds
 * none.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BODataMarket : BackOfficeData
    {
        /// <summary>
        /// Replaces the sequence number and packet type after the base constructor; no slots are
        /// created here.
        /// </summary>
        public BODataMarket(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x11, CultureInfo.InvariantCulture);

        }
        
        public BODataMarket() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x11, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// Sixteen entries cover indices 0 to 15, up to UserId.
			for(int i = 0; i < 16; i++)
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
        public string MarketId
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
        public string MarketName
        {
            // MarketId and MarketName (1 and 2) are independent; changing the id leaves the name
            // as it was.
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
        public string CurrencyId
        {
            get 
            {
                return Fields[3];
            }
            // CurrencyId at slot 3 is kept as text; no currency lookup happens here.
            set
            {
                Fields[3] = value;
            }
        }
		
        //MappingField[4]
        public string PreOpeningTime
        {
            // Times are text with no parsing, so nothing checks that an opening time comes before
            // its closing time.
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
        public string PreClosingTime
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
        public string Session1OpeningTime
        {
            // Regular sessions use four consecutive slots: Session1 opening 6, Session1 closing 7,
            // Session2 opening 8 and Session2 closing 9.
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
        public string Session1ClosingTime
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
        public string Session2OpeningTime
        {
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
        public string Session2ClosingTime
        {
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
        public string FridaySession1ClosingTime
        {
            // Only two Friday values exist, session 1 closing at 10 and session 2 opening at 11;
            // the other Friday times have no slot of their own in this record.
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
        public string FridaySession2OpeningTime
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
        public string AutosendPreOpening
        {
            // AutosendPreOpening, AutoSendSession1 and AutoSendSession2 fill slots 12 to 14 as
            // text flags, with no enforced spelling for true or false.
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
        public string AutoSendSession1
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
        public string AutoSendSession2
        {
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
        public string UserId
        {
            get 
            {
                return Fields[15];
            }
            set
            {
                // Writes slot 15 in place without growing Fields.
                Fields[15] = value;
            }
        }

    }
}
