/*
 * Holds an eleven-field broker record as a BackOfficeData message with packet type 0x13, which
 * becomes the string "19", and sequence number "0". Both constructors set those two values after
 * the base constructor runs, but only the parameterless one grows Fields to eleven empty strings.
 * Every property passes straight through to one index of Fields, with no validation or conversion.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BODataBroker : BackOfficeData
    {
        /// <summary>
        /// Adds no slots of its own, so the properties work only if Fields already holds at least
        /// eleven entries once the base constructor has run; otherwise Fields[10] throws.
        /// </summary>
        public BODataBroker(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x13, CultureInfo.InvariantCulture);

        }
        
        public BODataBroker() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x13, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// Eleven entries match indices 0 through 10; a new property at index 11 would need
			// this count raised to 12.
			for(int i = 0; i < 11; i++)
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
        public string BrokerId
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
        public string BrokerName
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
        public string Address
        {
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
        public string City
        {
            // Address, City, Country and Zip occupy consecutive slots 3 to 6 and are stored as
            // given; nothing here checks or formats them.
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
        public string Country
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
        public string Zip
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
        public string Phone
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
        public string Fax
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
        public string Email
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
        public string UserId
        {
            // UserId sits in the last slot here, unlike BODataUser, where it is slot 1.
            get 
            {
                return Fields[10];
            }
            set
            {
                Fields[10] = value;
            }
        }

    }
}
