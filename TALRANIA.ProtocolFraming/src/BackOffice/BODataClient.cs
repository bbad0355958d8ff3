/*
 * Carries a 39-field client record inside a BackOfficeData message with packet type 0x15, stored
 * as the decimal string "21", and sequence number "0". The parameterless constructor appends 39
 * empty strings so that indices 0 to 38 exist. The constructor taking a source adds none and
 * relies on what the base constructor leaves in Fields. Each property maps to one fixed index and
 * passes text through unchanged, so status flags, ids and timestamps are all plain strings whose
 * format this class never checks.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    /// <summary>
    /// Declares no fields of its own; all state lives in the inherited Fields, SequenceNumber and
    /// PacketType.
    /// </summary>
    public class BODataClient : BackOfficeData
    {
        /// <summary>
        /// Sets SequenceNumber to "0" and PacketType to "21" after the base constructor, replacing
        /// whatever they held. No slots are added, so any property whose index is at or past
        /// Fields.Count throws.
        /// </summary>
        public BODataClient(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x15, CultureInfo.InvariantCulture);

        }
        
        public BODataClient() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x15, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// The count must stay equal to the highest mapped index plus one: 38 + 1 = 39. Entries
			// start as empty strings rather than null, so a fresh record reads "" from every
			// property.
			for(int i = 0; i < 39; i++)
			{
				c.Add("");
			}
        }
		
        //MappingField[0]
        public string Instruction
        {
            // Slot 0 is Instruction in each of these BOData classes, so the first entry carries
            // the same named field whichever packet type is built.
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
            // ClientId in slot 1 is at the same index that BODataClientAccount,
            // BODataClientCompany, BODataClientFee, BODataClientHome and BODataClientPersonal use
            // for their ClientId.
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
        public string ClientType
        {
            // ClientType and ClientCategory in slots 3 and 4 are free text here; these accessors
            // enforce no fixed set of values.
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
        public string ClientCategory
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
        public string Group
        {
            // Group (slot 5) and GroupId (slot 6) are separate entries; setting one leaves the
            // other untouched.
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
        public string GroupId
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
        public string Nationality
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
        public string Affiliated
        {
            // Affiliated holds whatever string is assigned; any yes or no meaning is not checked
            // here.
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
        public string SalesId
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
        public string DealerId
        {
            // SalesId, DealerId, ControllerId and OfficeId (slots 9 to 12) are ids stored as text;
            // nothing here looks them up or checks that they exist.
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
        public string ControllerId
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
        public string OfficeId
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
        public string Approved
        {
            // Approved, Rejected, Registered, Suspend, SuspendBuy, SuspendSell and Void fill slots
            // 13 to 19 as independent strings. The class does not keep them consistent with one
            // another, so Approved and Rejected can both be non-empty.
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
        public string Rejected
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
        public string Registered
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
        public string Suspend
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
        public string SuspendBuy
        {
            // SuspendBuy and SuspendSell are stored apart from Suspend, so each must be set on its
            // own.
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
        public string SuspendSell
        {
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
        public string Void
        {
            // Void with a capital letter is an ordinary C# identifier. It maps to slot 19, apart
            // from the VoidBy, VoidTime and VoidTerminal group at 35 to 37.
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
        public string CreateBy
        {
            // From slot 20 onward the fields come in triples of By, Time and Terminal: Create
            // 20-22, Approve 23-25, Reject 26-28, Regist 29-31, Suspend 32-34, Void 35-37.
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
        public string CreateTime
        {
            // Times are held as text; no date parsing or culture handling happens on get or set,
            // so the caller decides the format.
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
        public string CreateTerminal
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
        public string ApproveBy
        {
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
        public string ApproveTime
        {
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
        public string ApproveTerminal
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
        public string RejectBy
        {
            get 
            {
                return Fields[26];
            }
            set
            {
                Fields[26] = value;
            }
        }
		
        //MappingField[27]
        public string RejectTime
        {
            get 
            {
                return Fields[27];
            }
            set
            {
                Fields[27] = value;
            }
        }
		
        //MappingField[28]
        public string RejectTerminal
        {
            get 
            {
                return Fields[28];
            }
            set
            {
                Fields[28] = value;
            }
        }
		
        //MappingField[29]
        public string RegistBy
        {
            get 
            {
                return Fields[29];
            }
            set
            {
                Fields[29] = value;
            }
        }
		
        //MappingField[30]
        public string RegistTime
        {
            get 
            {
                return Fields[30];
            }
            set
            {
                Fields[30] = value;
            }
        }
		
        //MappingField[31]
        public string RegistTerminal
        {
            get 
            {
                return Fields[31];
            }
            set
            {
                Fields[31] = value;
            }
        }
		
        //MappingField[32]
        public string SuspendBy
        {
            get 
            {
                return Fields[32];
            }
            set
            {
                Fields[32] = value;
            }
        }
		
        //MappingField[33]
        public string SuspendTime
        {
            get 
            {
                return Fields[33];
            }
            set
            {
                Fields[33] = value;
            }
        }
		
        //MappingField[34]
        public string SuspendTerminal
        {
            get 
            {
                return Fields[34];
            }
            set
            {
                Fields[34] = value;
            }
        }
		
        //MappingField[35]
        public string VoidBy
        {
            get 
            {
                return Fields[35];
            }
            set
            {
                Fields[35] = value;
            }
        }
		
        //MappingField[36]
        public string VoidTime
        {
            get 
            {
                return Fields[36];
            }
            set
            {
                Fields[36] = value;
            }
        }
		
        //MappingField[37]
        public string VoidTerminal
        {
            get 
            {
                return Fields[37];
            }
            set
            {
                Fields[37] = value;
            }
        }
		
        //MappingField[38]
        public string UserId
        {
            get 
            {
                // UserId takes the last slot, 38, which is why the parameterless constructor
                // creates 39 entries.
                return Fields[38];
            }
            set
            {
                // Writes straight into Fields. The indexer does not grow the collection, so this
                // set fails if the slot was never created.
                Fields[38] = value;
            }
        }

    }
}
