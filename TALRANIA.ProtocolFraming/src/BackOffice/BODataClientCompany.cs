/*
 * Models a ten-field company record for a client as a BackOfficeData message with packet type
 * 0x18, stored as "24", and sequence number "0". The parameterless constructor creates the ten
 * slots. Each property passes straight through to one index of the inherited Fields collection.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BODataClientCompany : BackOfficeData
    {
        public BODataClientCompany(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            // 0x18 is 24 in base 10, and the invariant culture keeps that text the same on every
            // system locale.
            PacketType = Convert.ToString(0x18, CultureInfo.InvariantCulture);

        }
        
        public BODataClientCompany() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x18, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// Ten slots, indices 0 to 9, match the ten properties; the count must equal the
			// highest index plus one.
			for(int i = 0; i < 10; i++)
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
                // Shares slot 1 with the ClientId of the other BODataClient classes, so code
                // reading Fields[1] gets the client id from any of them.
                return Fields[1];
            }
            set
            {
                Fields[1] = value;
            }
        }
		
        //MappingField[2]
        public string CompanyName
        {
            // CompanyName to CompanyFax use slots 2 to 8 in the same order and at the same indices
            // as BrokerName to Fax in BODataBroker.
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
        public string CompanyAddress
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
        public string CompanyCity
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
        public string CompanyCountry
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
        public string CompanyZip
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
        public string CompanyPhone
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
        public string CompanyFax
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
        public string UserId
        {
            get 
            {
                return Fields[9];
            }
            set
            {
                // Updates slot 9 in place without growing Fields.
                Fields[9] = value;
            }
        }

    }
}
