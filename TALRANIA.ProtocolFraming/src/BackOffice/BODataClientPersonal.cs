/*
 * Represents a 27-field personal client record as a BackOfficeData message with packet type 0x16,
 * the decimal string "22", and sequence number "0". Identity data, contact details,
 * report-delivery flags and agreement data all live as strings in fixed indices of the inherited
 * Fields collection. The parameterless constructor creates the 27 slots, and the properties then
 * read and write them directly, with no format checks on dates, phone numbers or flags.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BODataClientPersonal : BackOfficeData
    {
        /// <summary>
        /// Sets the sequence number and packet type after the base constructor and adds no slots,
        /// so Fields must already reach index 26 before UserId can be used.
        /// </summary>
        public BODataClientPersonal(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x16, CultureInfo.InvariantCulture);

        }
        
        public BODataClientPersonal() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x16, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// 27 entries cover indices 0 to 26; every property below relies on its slot existing.
			for(int i = 0; i < 27; i++)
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
        public string ClientName
        {
            // ClientName and ContactPerson (slots 2 and 3) are independent; one can be empty while
            // the other is filled.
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
        public string ContactPerson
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
        public string Sex
        {
            // Sex at slot 4 is free text; no code set is enforced here.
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
        public string PlaceBirth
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
        public string DateBirth
        {
            // A date held as text. It is returned unchanged and never parsed, so its format is
            // whatever the writer used.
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
        public string Religion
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
        public string Occupation
        {
            // Religion, Occupation and Title at 7 to 9 are free text, not checked against any
            // fixed list.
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
        public string Title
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
        public string Address
        {
            // Address, City, Country and Zip sit at 10 to 13 here, not at 3 to 6 as in
            // BODataBroker, so the same names do not share indices across classes.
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
        public string City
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
        public string Country
        {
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
        public string Zip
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
        public string Phone
        {
            // Contact entries run Phone 14, Cellular 15, Fax 16 and Email 17, directly before the
            // three ReportVia flags.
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
        public string Cellular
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
        public string Fax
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
        public string Email
        {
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
        public string ReportViaFax
        {
            // ReportViaFax, ReportViaEmail and ReportViaSms (18 to 20) are separate flags; any
            // combination can be set, since nothing here makes them exclusive.
            get 
            {
                return Fields[18];
            }
            set
            {
                Fields[18] = value;
            }
        }
		
        //MappingField[19]
        public string ReportViaEmail
        {
            get 
            {
                return Fields[19];
            }
            set
            {
                Fields[19] = value;
            }
        }
		
        //MappingField[20]
        public string ReportViaSms
        {
            get 
            {
                return Fields[20];
            }
            set
            {
                Fields[20] = value;
            }
        }
		
        //MappingField[21]
        public string IdCard
        {
            // IdCard and IdCardExpire (21 and 22) are stored apart, so updating the number does
            // not clear or change the expiry text.
            get 
            {
                return Fields[21];
            }
            set
            {
                Fields[21] = value;
            }
        }
		
        //MappingField[22]
        public string IdCardExpire
        {
            get 
            {
                return Fields[22];
            }
            set
            {
                Fields[22] = value;
            }
        }
		
        //MappingField[23]
        public string Npwp
        {
            // Npwp at slot 23 is passed through as text with no format check.
            get 
            {
                return Fields[23];
            }
            set
            {
                Fields[23] = value;
            }
        }
		
        //MappingField[24]
        public string AgreementNo
        {
            // AgreementNo and AgreementDate (24 and 25) come just before UserId; the date is text,
            // like DateBirth.
            get 
            {
                return Fields[24];
            }
            set
            {
                Fields[24] = value;
            }
        }
		
        //MappingField[25]
        public string AgreementDate
        {
            get 
            {
                return Fields[25];
            }
            set
            {
                Fields[25] = value;
            }
        }
		
        //MappingField[26]
        public string UserId
        {
            get 
            {
                return Fields[26];
            }
            set
            {
                // Writes slot 26 in place. The setter never adds an entry, so it fails on a Fields
                // shorter than 27.
                Fields[26] = value;
            }
        }

    }
}
