/*
 * Represents a sixteen-field client account record as a BackOfficeData message with packet type
 * 0x19, which becomes the decimal string "25", and sequence number "0". The parameterless
 * constructor sizes Fields to sixteen empty strings; the constructor taking a source adds none.
 * Properties read and write single fixed indices of Fields and pass text through without parsing.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BODataClientAccount : BackOfficeData
    {
        /// <summary>
        /// Overwrites SequenceNumber and PacketType after the base constructor. Using any of the
        /// sixteen properties then needs Fields to already hold enough entries.
        /// </summary>
        public BODataClientAccount(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x19, CultureInfo.InvariantCulture);

        }
        
        public BODataClientAccount() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x19, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// Sixteen entries cover indices 0 to 15; UserId at 15 is the highest.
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
        public string BankAccountId
        {
            // Account data comes in three groups of three slots: BankAccountId, BankAccountNo and
            // BankAccountRecipient at 2-4, the same names with suffix 2 at 5-7, and
            // BankCustodianId, BankCustodianNo and BankCustodianRecipient at 9-11.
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
        public string BankAccountNo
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
        public string BankAccountRecipient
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
        public string BankAccountId2
        {
            // The second account set is independent of the first. After the parameterless
            // constructor, an unset second account reads as an empty string.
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
        public string BankAccountNo2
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
        public string BankAccountRecipient2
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
        public string MinimumACBalance
        {
            // Held as text, so an amount such as 1000000 is stored and returned as the string
            // "1000000"; any arithmetic requires the caller to parse it.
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
        public string BankCustodianId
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
        public string BankCustodianNo
        {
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
        public string BankCustodianRecipient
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
        public string CBestAccount
        {
            // CBestAccount and KseiAccount (slots 12 and 13) sit between the custodian block and
            // UsePoolAccount; their order here fixes their position in Fields.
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
        public string KseiAccount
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
        public string UsePoolAccount
        {
            // A flag stored as text; this class does not decide which strings count as true.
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
                // Writes slot 15 in place; the collection size does not change.
                Fields[15] = value;
            }
        }

    }
}
