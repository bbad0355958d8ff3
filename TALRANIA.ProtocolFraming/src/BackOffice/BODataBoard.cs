/*
 * Wraps a six-field record in a BackOfficeData message with packet type 0x12, stored in PacketType
 * as the decimal string "18", and sequence number "0". The parameterless constructor creates the
 * six empty slots. Each named property then reads or writes one fixed slot of the inherited Fields
 * collection, so the slot index, not the property name, decides where a value sits in Fields.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BODataBoard : BackOfficeData
    {
        public BODataBoard(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            // 0x12 is formatted in base 10 under the invariant culture, so PacketType becomes "18"
            // on every machine.
            PacketType = Convert.ToString(0x12, CultureInfo.InvariantCulture);

        }
        
        public BODataBoard() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x12, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// Six slots cover indices 0 to 5, which the properties below use; with fewer, the
			// higher accessors would throw on an out-of-range index.
			for(int i = 0; i < 6; i++)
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
        public string BoardId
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
        public string BoardName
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
        public string BoardType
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
        public string BoardRT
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
        public string UserId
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

    }
}
