/*
 * Holds a client's home contact details as nine text fields in a BackOfficeData message with
 * packet type 0x17 (the string "23") and sequence number "0". Each property passes straight
 * through to one index of Fields. The parameterless constructor creates exactly those nine slots.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BODataClientHome : BackOfficeData
    {
        /// <summary>
        /// Adds no slots, so the nine properties depend on Fields already holding nine entries
        /// after the base constructor.
        /// </summary>
        public BODataClientHome(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x17, CultureInfo.InvariantCulture);

        }
        
        public BODataClientHome() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x17, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// Nine entries, indices 0 to 8; HomeFax at 7 and UserId at 8 are the last two.
			for(int i = 0; i < 9; i++)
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
        public string ClientId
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
        public string HomeAddress
        {
            // HomeAddress to HomeFax run from slot 2 to 7. That is one index lower than the
            // matching fields in BODataClientCompany, since no name field precedes them.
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
        public string HomeCity
        {
            get 
            {
                // Stored exactly as given; no trimming or case change happens on read or write.
                return Fields[3];
            }
            set
            {
                Fields[3] = value;
            }
        }
		
        //MappingField[4]
        public string HomeCountry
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
        public string HomeZip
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
        public string HomePhone
        {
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
        public string HomeFax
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
        public string UserId
        {
            get 
            {
                return Fields[8];
            }
            set
            {
                // Replaces slot 8 in place; Fields keeps its size.
                Fields[8] = value;
            }
        }

    }
}
