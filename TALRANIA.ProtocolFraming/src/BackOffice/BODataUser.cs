/*
 * Holds a nineteen-field user record as a BackOfficeData message with packet type 0x10, written as
 * "16", and sequence number "0". Role entries, limits and terminal lists are strings in fixed
 * indices of the inherited Fields collection, passed through with no parsing. Unlike the other
 * BOData classes here, the user id sits at slot 1 and the final slot holds AppUserId.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BODataUser : BackOfficeData
    {
        /// <summary>
        /// Adds no slots; only the sequence number and packet type are set after the base
        /// constructor runs.
        /// </summary>
        public BODataUser(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x10, CultureInfo.InvariantCulture);

        }
        
        public BODataUser() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x10, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// Nineteen entries cover indices 0 to 18, ending with AppUserId.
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
        public string UserId
        {
            // Here UserId is slot 1, while BODataBoard, BODataStock and the client classes put
            // UserId last; code reading Fields by index must allow for that.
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
        public string UserName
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
        public string UserType
        {
            // UserType, GroupId and GroupPermission (3 to 5) are stored independently; no
            // permission check happens here.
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
        public string GroupId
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
        public string GroupPermission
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
        public string OfficeId
        {
            // OfficeId at slot 6 is passed through as text.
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
        public string Sales
        {
            // Sales, Dealer, Controller, Supervisor and Client at 7 to 11 are separate strings, so
            // any combination of them can be set.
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
        public string Dealer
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
        public string Controller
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
        public string Supervisor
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
        public string Client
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
        public string DealerId
        {
            // DealerId and ControllerId (12 and 13) are text ids distinct from the Dealer and
            // Controller entries at 8 and 9.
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
        public string ControllerId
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
        public string TradeLimit
        {
            // TradeLimit and ApproveLimit (14 and 15) are amounts kept as text; any numeric use
            // requires parsing first.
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
        public string ApproveLimit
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
        public string AllowedTerminals
        {
            // AllowedTerminals and DisallowedTerminals each hold one string; any list inside is
            // not split or matched here.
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
        public string DisallowedTerminals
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
        public string AppUserId
        {
            // AppUserId at slot 18 is separate from UserId at slot 1; the two are not kept in
            // sync.
            get 
            {
                return Fields[18];
            }
            set
            {
                Fields[18] = value;
            }
        }

    }
}
